using System;
using System.Windows.Forms;
using System.Net.Sockets;

using UPEXML;
using UPE100SOCKET;
using UPE100FileIO;
namespace UPE100Client
{
	/// <summary>
	/// Signature for updating a grid cell in the column named ColName from another thread, via the
	/// grid's thread.
	/// </summary>
	public delegate void SetCurrentCellCallBack (string mText, string ColName, DataGridView mGrid);
 
	//Delegate declaration for the function that sets the contents of a
	//control via the control's thread.
	internal delegate void UpdateCtrlTextCallBack(Control mControl, string mText);
}
