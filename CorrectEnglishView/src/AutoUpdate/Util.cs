/*
 * Builds objects from simple XML fragments by reflection. For a class, child element names are
 * mapped to its public instance fields; for a string or primitive type, a single element's text is
 * parsed. GetObjectsFromXml splits a root element into its child elements and hands the outer XML
 * of each one to GetObjectFromXml, collecting the results into an array of the requested type.
 * Attributes are never read, only element names and their text.
 */
using System;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;

namespace VelteVel.AutoUpdate
{
	public class Util
	{
		private Util()
		{
		}
		public static object GetObjectFromXml(Type type, string strXml)
		{
			if(strXml == null || strXml == String.Empty)
			{
				return null;
			}
			// Parsing in Element context lets the string be a fragment rather than a full
			// document.
			XmlTextReader xtr = new XmlTextReader(strXml, XmlNodeType.Element, null);
			xtr.WhitespaceHandling = WhitespaceHandling.None;
			object obj = null;
			if(type.IsClass == true && type.IsEnum == false && type.Name != "String")//文字列型は別扱い
			{
				obj = Activator.CreateInstance(type);
				//メンバー変数の値を列挙したものをhashMembersに格納
				Hashtable hashMembers = new Hashtable();
				// The first element must carry the type's name, compared without regard to case,
				// or the fragment is rejected.
				if(xtr.Read() == true && xtr.NodeType == XmlNodeType.Element && String.Compare(xtr.Name, type.Name, true) != 0)//xtrの並びが間違っていたら例外
				{
					throw new XmlException("Object type and xml element mismatch");
				}
				//xtrはタグ名＋テキストノード（必要な情報はこの2つ。属性も含まれない）
				while(xtr.Read())
				{
					if(xtr.NodeType == XmlNodeType.Element)
					{
						// ReadString takes the element's text, and a child name that appears twice
						// makes Hashtable.Add throw.
						hashMembers.Add(xtr.Name, xtr.ReadString());
					}
					if(xtr.NodeType == XmlNodeType.EndElement && (String.Compare(xtr.Name, type.Name, true) == 0))
					{
						break;
					}
				}
				//インスタンスのメンバーに値をセットする
				FieldInfo[] finfos = type.GetFields(BindingFlags.Instance | BindingFlags.Public);
				foreach(FieldInfo iterator in finfos)
				{
					if(String.Compare(iterator.FieldType.Name, "String", true) == 0)
					{
						iterator.SetValue(obj, hashMembers[iterator.Name]);
					}
					else
					{
						object objvalue = hashMembers[iterator.Name];
						MethodInfo minfo;
						// Non-string fields are filled through a static Parse(string) on the
						// field's type; a field with no such method, or whose value is absent or
						// fails to parse, keeps its default.
						minfo = iterator.FieldType.GetMethod("Parse", new Type[]{typeof(string)});
						if(minfo != null)
						{
							try
							{
								objvalue = minfo.Invoke(null, new object[]{objvalue});
								iterator.SetValue(obj, objvalue);
							}
							catch
							{
								//parse出来なかったら何もしない
							}
						}
					}
				}
			}
			else //文字列型、もしくはenum、プリミティブ型（パース必要）
			{
				// Enums and value types that are not primitive, such as decimal, fall through
				// every branch and return null.
				if(String.Compare(type.Name, "String", true) == 0)
				{
					while(xtr.Read())
					{
						// Here the name match is case-sensitive, and if several elements match,
						// the text of the last one wins.
						if(xtr.NodeType == XmlNodeType.Element && xtr.Name == type.Name)
						{
							obj = xtr.ReadString();
						}
					}
				}
				else
				{
					if(type.IsPrimitive == true)
					{
						while(xtr.Read())
						{
							if(xtr.NodeType == XmlNodeType.Element && String.Compare(xtr.Name, type.Name, true) == 0)
							{
								MethodInfo minfo;
								minfo = type.GetMethod("Parse", new Type[]{typeof(string)});
								if(minfo != null)
								{
									obj = minfo.Invoke(null, new object[]{xtr.ReadString()});
								}
							}
						}
					}
				}
			}
			return obj;
		}

		public static Array GetObjectsFromXml(Type type, string strXml)
		{
			ArrayList objects = new ArrayList();
			if(strXml == null || strXml == String.Empty)
			{
				// Null or empty input gives null rather than an empty array.
				return null;
			}
			XmlTextReader xtr = new XmlTextReader(strXml, XmlNodeType.Element, null);
			xtr.WhitespaceHandling = WhitespaceHandling.None;				
			// MoveToContent lands on the root element and Read steps into its first child, so each
			// ReadOuterXml returns one child element and moves past it until an empty string ends
			// the loop.
			xtr.MoveToContent();
			xtr.Read();			
			//xtrはタグ名＋テキストノード（必要な情報はこの2つ。属性も含まれない）
			string strBuffer = string.Empty;
			while((strBuffer = xtr.ReadOuterXml()) != String.Empty)
			{
				object obj = GetObjectFromXml(type, strBuffer);
				objects.Add(obj);
			}
			return objects.ToArray(type);
		}
	}
}
