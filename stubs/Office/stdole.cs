// Stand-in for the OLE automation interop "stdole": the picture type the ribbon and command bar images use.
namespace stdole
{
	/// <summary>
	/// An OLE picture.
	/// </summary>
	public interface IPictureDisp
	{
	}
}
