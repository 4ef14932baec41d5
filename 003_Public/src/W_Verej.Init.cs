using XSharp;
using VO;

public partial class W_Verej : DataWindow {
	/// <summary>
	/// Opens the public-space records of oServer. The window declares no controls or columns, so its
	/// browser shows every column of the server.
	/// </summary>
	public W_Verej(__Usual oWindow, __Usual iCtlID, __Usual oServer, __Usual uExtra) : base(oWindow) {
		Caption = "[Verej]";
		Use(oServer);
	}
}
