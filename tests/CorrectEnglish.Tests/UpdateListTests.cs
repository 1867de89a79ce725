/*
 * Checks, with xUnit facts, how Util.GetObjectsFromXml turns update-list XML into an array of the
 * requested type: one object per child entry with numeric text parsed into typed fields, an empty
 * array for an empty root, null for an empty string, and an XmlException when a child is named
 * other than the type.
 */
using System;
using System.Xml;
using VelteVel.AutoUpdate;
using Xunit;

namespace VelteVel.Tests
{
	/// <summary>
	/// The update service's lists, as the console and the updater read them.
	/// </summary>
	public class UpdateListTests
	{
		[Fact]
		public void UpdateListBecomesOneObjectPerEntryWithTypedFields()
		{
			// The second entry leaves out Name and TotalSize, so the list also covers entries with
			// fields missing.
			string strXml = "<UpdateInfos><UpdateInfo><UpdateID>UPD-1</UpdateID><Name>Fix</Name><TotalSize>1234</TotalSize><FileCount>2</FileCount></UpdateInfo>"
				+ "<UpdateInfo><UpdateID>UPD-2</UpdateID><FileCount>1</FileCount></UpdateInfo></UpdateInfos>";

			UpdateInfo[] updates = (UpdateInfo[])Util.GetObjectsFromXml(typeof(UpdateInfo), strXml);

			Assert.Equal(2, updates.Length);
			Assert.Equal("UPD-1", updates[0].UpdateID);
			Assert.Equal(1234, updates[0].TotalSize);
			Assert.Equal(2, updates[0].FileCount);
			Assert.Equal("UPD-2", updates[1].UpdateID);
		}

		[Fact]
		public void EmptyListGivesNoUpdatesAndEmptyAnswerGivesNull()
		{
			Assert.Empty(Util.GetObjectsFromXml(typeof(UpdateFileInfo), "<UpdateFileInfos/>"));
			Assert.Null(Util.GetObjectsFromXml(typeof(UpdateFileInfo), ""));
		}

		[Fact]
		public void EntryOfAnotherTypeIsRefused()
		{
			Assert.Throws<XmlException>(() => Util.GetObjectsFromXml(typeof(UpdateInfo), "<UpdateInfos><Other><UpdateID>X</UpdateID></Other></UpdateInfos>"));
		}
	}
}
