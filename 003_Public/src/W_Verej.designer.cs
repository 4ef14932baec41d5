using XSharp;
using VO;

public partial class W_Verej : DataWindow {

	public virtual __Usual DatumPodania { 
		get {
			return this.FIELDGET(FieldSymbols._datumpodania);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._datumpodania, val);
		}
	}

	public virtual __Usual DatumPrevzatia { 
		get {
			return this.FIELDGET(FieldSymbols._datumprevzatia);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._datumprevzatia, val);
		}
	}

	public virtual __Usual DNI { 
		get {
			return this.FIELDGET(FieldSymbols._dni);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._dni, val);
		}
	}

	public virtual __Usual DNI1 { 
		get {
			return this.FIELDGET(FieldSymbols._dni1);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._dni1, val);
		}
	}

	public virtual __Usual DNI10 { 
		get {
			return this.FIELDGET(FieldSymbols._dni10);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._dni10, val);
		}
	}

	public virtual __Usual DNI11 { 
		get {
			return this.FIELDGET(FieldSymbols._dni11);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._dni11, val);
		}
	}

	public virtual __Usual DNI12 { 
		get {
			return this.FIELDGET(FieldSymbols._dni12);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._dni12, val);
		}
	}

	public virtual __Usual DNI2 { 
		get {
			return this.FIELDGET(FieldSymbols._dni2);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._dni2, val);
		}
	}

	public virtual __Usual DNI3 { 
		get {
			return this.FIELDGET(FieldSymbols._dni3);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._dni3, val);
		}
	}

	public virtual __Usual DNI4 { 
		get {
			return this.FIELDGET(FieldSymbols._dni4);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._dni4, val);
		}
	}

	public virtual __Usual DNI5 { 
		get {
			return this.FIELDGET(FieldSymbols._dni5);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._dni5, val);
		}
	}

	public virtual __Usual DNI6 { 
		get {
			return this.FIELDGET(FieldSymbols._dni6);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._dni6, val);
		}
	}

	public virtual __Usual DNI7 { 
		get {
			return this.FIELDGET(FieldSymbols._dni7);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._dni7, val);
		}
	}

	public virtual __Usual DNI8 { 
		get {
			return this.FIELDGET(FieldSymbols._dni8);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._dni8, val);
		}
	}

	public virtual __Usual DNI9 { 
		get {
			return this.FIELDGET(FieldSymbols._dni9);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._dni9, val);
		}
	}

	public virtual __Usual FormaVystupu { 
		get {
			return this.FIELDGET(FieldSymbols._formavystupu);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._formavystupu, val);
		}
	}

	public virtual __Usual chkNedela { 
		get {
			return this.FIELDGET(FieldSymbols._chknedela);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chknedela, val);
		}
	}

	public virtual __Usual chkNedela1 { 
		get {
			return this.FIELDGET(FieldSymbols._chknedela1);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chknedela1, val);
		}
	}

	public virtual __Usual chkNedela10 { 
		get {
			return this.FIELDGET(FieldSymbols._chknedela10);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chknedela10, val);
		}
	}

	public virtual __Usual chkNedela11 { 
		get {
			return this.FIELDGET(FieldSymbols._chknedela11);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chknedela11, val);
		}
	}

	public virtual __Usual chkNedela12 { 
		get {
			return this.FIELDGET(FieldSymbols._chknedela12);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chknedela12, val);
		}
	}

	public virtual __Usual chkNedela2 { 
		get {
			return this.FIELDGET(FieldSymbols._chknedela2);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chknedela2, val);
		}
	}

	public virtual __Usual chkNedela3 { 
		get {
			return this.FIELDGET(FieldSymbols._chknedela3);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chknedela3, val);
		}
	}

	public virtual __Usual chkNedela4 { 
		get {
			return this.FIELDGET(FieldSymbols._chknedela4);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chknedela4, val);
		}
	}

	public virtual __Usual chkNedela5 { 
		get {
			return this.FIELDGET(FieldSymbols._chknedela5);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chknedela5, val);
		}
	}

	public virtual __Usual chkNedela6 { 
		get {
			return this.FIELDGET(FieldSymbols._chknedela6);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chknedela6, val);
		}
	}

	public virtual __Usual chkNedela7 { 
		get {
			return this.FIELDGET(FieldSymbols._chknedela7);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chknedela7, val);
		}
	}

	public virtual __Usual chkNedela8 { 
		get {
			return this.FIELDGET(FieldSymbols._chknedela8);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chknedela8, val);
		}
	}

	public virtual __Usual chkNedela9 { 
		get {
			return this.FIELDGET(FieldSymbols._chknedela9);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chknedela9, val);
		}
	}

	public virtual __Usual chkPiatok { 
		get {
			return this.FIELDGET(FieldSymbols._chkpiatok);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpiatok, val);
		}
	}

	public virtual __Usual chkPiatok1 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpiatok1);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpiatok1, val);
		}
	}

	public virtual __Usual chkPiatok10 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpiatok10);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpiatok10, val);
		}
	}

	public virtual __Usual chkPiatok11 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpiatok11);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpiatok11, val);
		}
	}

	public virtual __Usual chkPiatok12 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpiatok12);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpiatok12, val);
		}
	}

	public virtual __Usual chkPiatok2 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpiatok2);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpiatok2, val);
		}
	}

	public virtual __Usual chkPiatok3 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpiatok3);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpiatok3, val);
		}
	}

	public virtual __Usual chkPiatok4 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpiatok4);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpiatok4, val);
		}
	}

	public virtual __Usual chkPiatok5 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpiatok5);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpiatok5, val);
		}
	}

	public virtual __Usual chkPiatok6 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpiatok6);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpiatok6, val);
		}
	}

	public virtual __Usual chkPiatok7 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpiatok7);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpiatok7, val);
		}
	}

	public virtual __Usual chkPiatok8 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpiatok8);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpiatok8, val);
		}
	}

	public virtual __Usual chkPiatok9 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpiatok9);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpiatok9, val);
		}
	}

	public virtual __Usual chkPondelok { 
		get {
			return this.FIELDGET(FieldSymbols._chkpondelok);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpondelok, val);
		}
	}

	public virtual __Usual chkPondelok1 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpondelok1);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpondelok1, val);
		}
	}

	public virtual __Usual chkPondelok10 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpondelok10);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpondelok10, val);
		}
	}

	public virtual __Usual chkPondelok11 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpondelok11);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpondelok11, val);
		}
	}

	public virtual __Usual chkPondelok12 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpondelok12);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpondelok12, val);
		}
	}

	public virtual __Usual chkPondelok2 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpondelok2);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpondelok2, val);
		}
	}

	public virtual __Usual chkPondelok3 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpondelok3);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpondelok3, val);
		}
	}

	public virtual __Usual chkPondelok4 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpondelok4);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpondelok4, val);
		}
	}

	public virtual __Usual chkPondelok5 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpondelok5);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpondelok5, val);
		}
	}

	public virtual __Usual chkPondelok6 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpondelok6);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpondelok6, val);
		}
	}

	public virtual __Usual chkPondelok7 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpondelok7);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpondelok7, val);
		}
	}

	public virtual __Usual chkPondelok8 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpondelok8);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpondelok8, val);
		}
	}

	public virtual __Usual chkPondelok9 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpondelok9);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpondelok9, val);
		}
	}

	public virtual __Usual chkPracDni { 
		get {
			return this.FIELDGET(FieldSymbols._chkpracdni);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpracdni, val);
		}
	}

	public virtual __Usual chkPracDni1 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpracdni1);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpracdni1, val);
		}
	}

	public virtual __Usual chkPracDni10 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpracdni10);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpracdni10, val);
		}
	}

	public virtual __Usual chkPracDni11 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpracdni11);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpracdni11, val);
		}
	}

	public virtual __Usual chkPracDni12 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpracdni12);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpracdni12, val);
		}
	}

	public virtual __Usual chkPracDni2 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpracdni2);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpracdni2, val);
		}
	}

	public virtual __Usual chkPracDni3 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpracdni3);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpracdni3, val);
		}
	}

	public virtual __Usual chkPracDni4 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpracdni4);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpracdni4, val);
		}
	}

	public virtual __Usual chkPracDni5 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpracdni5);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpracdni5, val);
		}
	}

	public virtual __Usual chkPracDni6 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpracdni6);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpracdni6, val);
		}
	}

	public virtual __Usual chkPracDni7 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpracdni7);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpracdni7, val);
		}
	}

	public virtual __Usual chkPracDni8 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpracdni8);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpracdni8, val);
		}
	}

	public virtual __Usual chkPracDni9 { 
		get {
			return this.FIELDGET(FieldSymbols._chkpracdni9);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkpracdni9, val);
		}
	}

	public virtual __Usual chkSobota { 
		get {
			return this.FIELDGET(FieldSymbols._chksobota);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chksobota, val);
		}
	}

	public virtual __Usual chkSobota1 { 
		get {
			return this.FIELDGET(FieldSymbols._chksobota1);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chksobota1, val);
		}
	}

	public virtual __Usual chkSobota10 { 
		get {
			return this.FIELDGET(FieldSymbols._chksobota10);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chksobota10, val);
		}
	}

	public virtual __Usual chkSobota11 { 
		get {
			return this.FIELDGET(FieldSymbols._chksobota11);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chksobota11, val);
		}
	}

	public virtual __Usual chkSobota12 { 
		get {
			return this.FIELDGET(FieldSymbols._chksobota12);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chksobota12, val);
		}
	}

	public virtual __Usual chkSobota2 { 
		get {
			return this.FIELDGET(FieldSymbols._chksobota2);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chksobota2, val);
		}
	}

	public virtual __Usual chkSobota3 { 
		get {
			return this.FIELDGET(FieldSymbols._chksobota3);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chksobota3, val);
		}
	}

	public virtual __Usual chkSobota4 { 
		get {
			return this.FIELDGET(FieldSymbols._chksobota4);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chksobota4, val);
		}
	}

	public virtual __Usual chkSobota5 { 
		get {
			return this.FIELDGET(FieldSymbols._chksobota5);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chksobota5, val);
		}
	}

	public virtual __Usual chkSobota6 { 
		get {
			return this.FIELDGET(FieldSymbols._chksobota6);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chksobota6, val);
		}
	}

	public virtual __Usual chkSobota7 { 
		get {
			return this.FIELDGET(FieldSymbols._chksobota7);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chksobota7, val);
		}
	}

	public virtual __Usual chkSobota8 { 
		get {
			return this.FIELDGET(FieldSymbols._chksobota8);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chksobota8, val);
		}
	}

	public virtual __Usual chkSobota9 { 
		get {
			return this.FIELDGET(FieldSymbols._chksobota9);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chksobota9, val);
		}
	}

	public virtual __Usual chkStreda { 
		get {
			return this.FIELDGET(FieldSymbols._chkstreda);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkstreda, val);
		}
	}

	public virtual __Usual chkStreda1 { 
		get {
			return this.FIELDGET(FieldSymbols._chkstreda1);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkstreda1, val);
		}
	}

	public virtual __Usual chkStreda10 { 
		get {
			return this.FIELDGET(FieldSymbols._chkstreda10);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkstreda10, val);
		}
	}

	public virtual __Usual chkStreda11 { 
		get {
			return this.FIELDGET(FieldSymbols._chkstreda11);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkstreda11, val);
		}
	}

	public virtual __Usual chkStreda12 { 
		get {
			return this.FIELDGET(FieldSymbols._chkstreda12);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkstreda12, val);
		}
	}

	public virtual __Usual chkStreda2 { 
		get {
			return this.FIELDGET(FieldSymbols._chkstreda2);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkstreda2, val);
		}
	}

	public virtual __Usual chkStreda3 { 
		get {
			return this.FIELDGET(FieldSymbols._chkstreda3);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkstreda3, val);
		}
	}

	public virtual __Usual chkStreda4 { 
		get {
			return this.FIELDGET(FieldSymbols._chkstreda4);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkstreda4, val);
		}
	}

	public virtual __Usual chkStreda5 { 
		get {
			return this.FIELDGET(FieldSymbols._chkstreda5);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkstreda5, val);
		}
	}

	public virtual __Usual chkStreda6 { 
		get {
			return this.FIELDGET(FieldSymbols._chkstreda6);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkstreda6, val);
		}
	}

	public virtual __Usual chkStreda7 { 
		get {
			return this.FIELDGET(FieldSymbols._chkstreda7);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkstreda7, val);
		}
	}

	public virtual __Usual chkStreda8 { 
		get {
			return this.FIELDGET(FieldSymbols._chkstreda8);
		}
		set {
			__Usual val = value;
			this.FIELDPUT(FieldSymbols._chkstreda8, val);
		}
	}
}
