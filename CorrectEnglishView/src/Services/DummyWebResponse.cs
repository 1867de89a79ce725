/*
 * Presents a WebResponse built from data that has already been read. It holds a MemoryStream body
 * together with the content length, content type, headers and URI given at construction, and
 * serves them back through the standard WebResponse overrides. BiLingDictService uses it to return
 * inflated gzip bodies.
 */
using System;
using System.IO;
using System.Net;
using System.Xml.Serialization;

namespace VelteVel.Services 
{
	//Like avoiding my own exceptions :), a necessary evil
	public class DummyWebResponse : WebResponse
	{
		/// <summary>
		/// GetResponseStream returns this field as is, so it stays null until a caller assigns it.
		/// Its Position must already be at the start.
		/// </summary>
		public MemoryStream Stream;
		private long m_lngContentLength;
		private string m_strContentType;
		private Uri m_uriResponse;
		private WebHeaderCollection m_Headers = new WebHeaderCollection();

		public DummyWebResponse(): base()
		{}

		public DummyWebResponse(long lngContentLength, string strContentType,
			WebHeaderCollection colHeaders, Uri uriResponse): base()
		{
			m_lngContentLength = lngContentLength;
			m_strContentType = strContentType;
			
			m_Headers.Clear();
			// The headers are copied into this instance's own collection, so later changes to the
			// source do not show here.
			for(int i=0; i<colHeaders.Count; i++)
			{
				m_Headers.Add(colHeaders.Keys[i], colHeaders[i]);
			}

			m_uriResponse = uriResponse;
		}

		public override System.IO.Stream GetResponseStream()
		{
			return this.Stream; 
		}

		public override long ContentLength
		{
			get
			{
				return m_lngContentLength;
			}
			set
			{
				m_lngContentLength = value;
			}
		}
		public override string ContentType
		{
			get
			{
				return m_strContentType;
			}
			set
			{
				m_strContentType = value;
			}
		}
                
		public override WebHeaderCollection Headers
		{
			get
			{
				return m_Headers;
			}
		}

		public override Uri ResponseUri
		{
			get
			{
				return m_uriResponse;
			}
		}
	}
}
