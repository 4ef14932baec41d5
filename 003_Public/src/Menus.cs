using VO;

/// <summary>The menu of a contract browse list; each item calls the window method of its name.</summary>
public class Z_UPDATEMENU : Menu
{
	public Z_UPDATEMENU()
	{
		AddItem(14101, "Rôzne_Nová_veta", "Nová veta", "Rôzne");
		AddItem(14102, "Rôzne_Vymaž_vetu", "Vymaž vetu", "Rôzne");
		AddItem(14103, "Rôzne_Oprava", "Oprava", "Rôzne");
		AddItem(14111, "Užívateľ__1", "1", "Užívateľ");
		AddItem(14112, "Užívateľ__2", "2", "Užívateľ");
		AddItem(14117, "Užívateľ__7", "7", "Užívateľ");
		AddItem(14190, "_Návrat", "Návrat");
	}
}

/// <summary>The menu of a contract edit form.</summary>
public class UHRMENU : Menu
{
	public UHRMENU()
	{
		AddItem(14170, "OK", "OK");
		AddItem(14171, "Opustiť", "Opustiť");
		AddItem(14181, "_Dopredu", "Dopredu");
		AddItem(14182, "_Späť", "Späť");
		AddItem(14190, "_Návrat", "Návrat");
	}
}
