/*
 * Maps named fields of a VO.DataWindow to public properties, and nothing more. Each getter calls
 * the inherited FIELDGET with a FieldSymbols symbol, and each setter passes the new value to
 * FIELDPUT with the same symbol. No property keeps state of its own, so every value lives wherever
 * the base window stores that symbol. The members form numbered series plus single fields, and no
 * member reads, computes or updates another. The one private method can only read, and this class
 * gives its field no write path.
 */
using XSharp;

public partial class W_Verej : VO.DataWindow {
	/// <summary>
	/// The getter returns whatever FIELDGET gives for _chkstreda9, typed as __Usual, so the caller
	/// must check or convert the type before using it.
	/// </summary>
	public virtual XSharp.__Usual chkStreda9 {
		get {
			return FIELDGET(FieldSymbols._chkstreda9);
		}
		set {
			// The setter copies value into the local x and passes x on unchanged. No conversion,
			// rounding or validation happens here, so whatever type the caller assigns reaches
			// FIELDPUT as it is.
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._chkstreda9, x);
		}
	}
	/// <summary>
	/// chkStvrtok and chkStvrtok1 to chkStvrtok12 form a series of thirteen members. Each is bound
	/// to the symbol with the same suffix in lower case, for example chkStvrtok7 to _chkstvrtok7.
	/// </summary>
	public virtual XSharp.__Usual chkStvrtok {
		get {
			// The symbol is all lower case while the property name is mixed case. If a new member
			// is paired with a symbol that has a different suffix, it reads and writes another
			// field without any error.
			return FIELDGET(FieldSymbols._chkstvrtok);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._chkstvrtok, x);
		}
	}
	public virtual XSharp.__Usual chkStvrtok1 {
		get {
			return FIELDGET(FieldSymbols._chkstvrtok1);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._chkstvrtok1, x);
		}
	}
	/// <summary>
	/// Members are sorted by the string of their suffix, so 10, 11 and 12 sit between 1 and 2. This
	/// order has no effect on behavior, because each property stands on its own.
	/// </summary>
	public virtual XSharp.__Usual chkStvrtok10 {
		get {
			return FIELDGET(FieldSymbols._chkstvrtok10);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._chkstvrtok10, x);
		}
	}
	public virtual XSharp.__Usual chkStvrtok11 {
		get {
			return FIELDGET(FieldSymbols._chkstvrtok11);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._chkstvrtok11, x);
		}
	}
	public virtual XSharp.__Usual chkStvrtok12 {
		get {
			return FIELDGET(FieldSymbols._chkstvrtok12);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._chkstvrtok12, x);
		}
	}
	public virtual XSharp.__Usual chkStvrtok2 {
		get {
			return FIELDGET(FieldSymbols._chkstvrtok2);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._chkstvrtok2, x);
		}
	}
	public virtual XSharp.__Usual chkStvrtok3 {
		get {
			return FIELDGET(FieldSymbols._chkstvrtok3);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._chkstvrtok3, x);
		}
	}
	public virtual XSharp.__Usual chkStvrtok4 {
		get {
			return FIELDGET(FieldSymbols._chkstvrtok4);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._chkstvrtok4, x);
		}
	}
	public virtual XSharp.__Usual chkStvrtok5 {
		get {
			return FIELDGET(FieldSymbols._chkstvrtok5);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._chkstvrtok5, x);
		}
	}
	public virtual XSharp.__Usual chkStvrtok6 {
		get {
			return FIELDGET(FieldSymbols._chkstvrtok6);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._chkstvrtok6, x);
		}
	}
	public virtual XSharp.__Usual chkStvrtok7 {
		get {
			return FIELDGET(FieldSymbols._chkstvrtok7);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._chkstvrtok7, x);
		}
	}
	public virtual XSharp.__Usual chkStvrtok8 {
		get {
			return FIELDGET(FieldSymbols._chkstvrtok8);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._chkstvrtok8, x);
		}
	}
	/// <summary>
	/// Writing chkStvrtok9 changes only _chkstvrtok9. The other members of the series keep their
	/// values.
	/// </summary>
	public virtual XSharp.__Usual chkStvrtok9 {
		get {
			return FIELDGET(FieldSymbols._chkstvrtok9);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._chkstvrtok9, x);
		}
	}
	/// <summary>
	/// chkUtorok has the same shape as the chkStvrtok series: the plain name plus suffixes 1 to 12,
	/// thirteen members in all, each forwarding to its own lower-case symbol.
	/// </summary>
	public virtual XSharp.__Usual chkUtorok {
		get {
			return FIELDGET(FieldSymbols._chkutorok);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._chkutorok, x);
		}
	}
	public virtual XSharp.__Usual chkUtorok1 {
		get {
			return FIELDGET(FieldSymbols._chkutorok1);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._chkutorok1, x);
		}
	}
	/// <summary>
	/// As in the other series, suffix 10 is declared right after 1, so find a given index by its
	/// name rather than by its position.
	/// </summary>
	public virtual XSharp.__Usual chkUtorok10 {
		get {
			return FIELDGET(FieldSymbols._chkutorok10);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._chkutorok10, x);
		}
	}
	public virtual XSharp.__Usual chkUtorok11 {
		get {
			return FIELDGET(FieldSymbols._chkutorok11);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._chkutorok11, x);
		}
	}
	public virtual XSharp.__Usual chkUtorok12 {
		get {
			return FIELDGET(FieldSymbols._chkutorok12);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._chkutorok12, x);
		}
	}
	public virtual XSharp.__Usual chkUtorok2 {
		get {
			return FIELDGET(FieldSymbols._chkutorok2);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._chkutorok2, x);
		}
	}
	public virtual XSharp.__Usual chkUtorok3 {
		get {
			return FIELDGET(FieldSymbols._chkutorok3);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._chkutorok3, x);
		}
	}
	public virtual XSharp.__Usual chkUtorok4 {
		get {
			return FIELDGET(FieldSymbols._chkutorok4);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._chkutorok4, x);
		}
	}
	public virtual XSharp.__Usual chkUtorok5 {
		get {
			return FIELDGET(FieldSymbols._chkutorok5);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._chkutorok5, x);
		}
	}
	public virtual XSharp.__Usual chkUtorok6 {
		get {
			return FIELDGET(FieldSymbols._chkutorok6);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._chkutorok6, x);
		}
	}
	public virtual XSharp.__Usual chkUtorok7 {
		get {
			return FIELDGET(FieldSymbols._chkutorok7);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._chkutorok7, x);
		}
	}
	public virtual XSharp.__Usual chkUtorok8 {
		get {
			return FIELDGET(FieldSymbols._chkutorok8);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._chkutorok8, x);
		}
	}
	/// <summary>
	/// chkUtorok9 is the last member of the series. Code that sets all thirteen values must assign
	/// each property, because no member covers a range.
	/// </summary>
	public virtual XSharp.__Usual chkUtorok9 {
		get {
			return FIELDGET(FieldSymbols._chkutorok9);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._chkutorok9, x);
		}
	}
	/// <summary>
	/// id_upvs passes the _id_upvs value through with no type check. A caller that expects a number
	/// gets whatever type was last stored.
	/// </summary>
	public virtual XSharp.__Usual id_upvs {
		get {
			return FIELDGET(FieldSymbols._id_upvs);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._id_upvs, x);
		}
	}
	/// <summary>
	/// Korekcia, like every accessor here, is virtual. Code that calls FIELDGET or FIELDPUT with
	/// _korekcia directly bypasses any override of this property.
	/// </summary>
	public virtual XSharp.__Usual Korekcia {
		get {
			return FIELDGET(FieldSymbols._korekcia);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._korekcia, x);
		}
	}
	/// <summary>
	/// Ks maps to _ks. It is a plain pass-through with no formatting or padding applied
	/// on read or write.
	/// </summary>
	public virtual XSharp.__Usual Ks {
		get {
			return FIELDGET(FieldSymbols._ks);
		}
		// No other member of this class writes _ks, so Ks is the only path here that changes that
		// symbol.
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._ks, x);
		}
	}
	/// <summary>
	/// ma_dat and ma_dat1 to ma_dat12 map to _ma_dat and _ma_dat1 to _ma_dat12. The suffix on
	/// the property always equals the suffix on the symbol.
	/// </summary>
	public virtual XSharp.__Usual ma_dat {
		get {
			// ma_dat with no suffix heads its series and is a separate field from ma_dat1. It is
			// not an alias for either end of the 1 to 12 range.
			return FIELDGET(FieldSymbols._ma_dat);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._ma_dat, x);
		}
	}
	public virtual XSharp.__Usual ma_dat1 {
		get {
			return FIELDGET(FieldSymbols._ma_dat1);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._ma_dat1, x);
		}
	}
	/// <summary>
	/// ma_dat10 to ma_dat12 come before ma_dat2 in declaration order, because of the same string
	/// sort used by the other series.
	/// </summary>
	public virtual XSharp.__Usual ma_dat10 {
		get {
			return FIELDGET(FieldSymbols._ma_dat10);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._ma_dat10, x);
		}
	}
	public virtual XSharp.__Usual ma_dat11 {
		get {
			return FIELDGET(FieldSymbols._ma_dat11);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._ma_dat11, x);
		}
	}
	public virtual XSharp.__Usual ma_dat12 {
		get {
			return FIELDGET(FieldSymbols._ma_dat12);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._ma_dat12, x);
		}
	}
	public virtual XSharp.__Usual ma_dat2 {
		get {
			return FIELDGET(FieldSymbols._ma_dat2);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._ma_dat2, x);
		}
	}
	public virtual XSharp.__Usual ma_dat3 {
		get {
			return FIELDGET(FieldSymbols._ma_dat3);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._ma_dat3, x);
		}
	}
	public virtual XSharp.__Usual ma_dat4 {
		get {
			return FIELDGET(FieldSymbols._ma_dat4);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._ma_dat4, x);
		}
	}
	public virtual XSharp.__Usual ma_dat5 {
		get {
			return FIELDGET(FieldSymbols._ma_dat5);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._ma_dat5, x);
		}
	}
	public virtual XSharp.__Usual ma_dat6 {
		get {
			return FIELDGET(FieldSymbols._ma_dat6);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._ma_dat6, x);
		}
	}
	public virtual XSharp.__Usual ma_dat7 {
		get {
			return FIELDGET(FieldSymbols._ma_dat7);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._ma_dat7, x);
		}
	}
	public virtual XSharp.__Usual ma_dat8 {
		get {
			return FIELDGET(FieldSymbols._ma_dat8);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._ma_dat8, x);
		}
	}
	/// <summary>
	/// Each ma_dat getter returns the stored __Usual unchanged, so any conversion or comparison is
	/// left to the caller.
	/// </summary>
	public virtual XSharp.__Usual ma_dat9 {
		get {
			return FIELDGET(FieldSymbols._ma_dat9);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._ma_dat9, x);
		}
	}
	/// <summary>
	/// p_dan reads _p_dan, while uhrp_dan further down reads _uhrp_dan. They are separate fields,
	/// and neither property computes the other.
	/// </summary>
	public virtual XSharp.__Usual p_dan {
		get {
			return FIELDGET(FieldSymbols._p_dan);
		}
		set {
			XSharp.__Usual x = value;
			// No rounding or conversion is applied on write, so _p_dan keeps exactly what the
			// caller passed.
			FIELDPUT(FieldSymbols._p_dan, x);
		}
	}
	/// <summary>
	/// perc is stored as given. This class does not scale or bound it.
	/// </summary>
	public virtual XSharp.__Usual perc {
		get {
			return FIELDGET(FieldSymbols._perc);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._perc, x);
		}
	}
	/// <summary>
	/// PocetPriloh is a plain stored value. Nothing here counts it or checks it against other
	/// fields, so it can hold any value, including one of an unexpected type.
	/// </summary>
	public virtual XSharp.__Usual PocetPriloh {
		get {
			return FIELDGET(FieldSymbols._pocetpriloh);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._pocetpriloh, x);
		}
	}
	/// <summary>
	/// Pokuty forwards to _pokuty without adding anything up, so a write replaces the earlier value
	/// rather than adding to it.
	/// </summary>
	public virtual XSharp.__Usual Pokuty {
		get {
			return FIELDGET(FieldSymbols._pokuty);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._pokuty, x);
		}
	}
	/// <summary>
	/// popis and popis_ws use two separate symbols, _popis and _popis_ws. Setting one leaves the
	/// other unchanged, so code that needs the two to match must assign both.
	/// </summary>
	public virtual XSharp.__Usual popis {
		get {
			return FIELDGET(FieldSymbols._popis);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._popis, x);
		}
	}
	public virtual XSharp.__Usual popis_ws {
		get {
			return FIELDGET(FieldSymbols._popis_ws);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._popis_ws, x);
		}
	}
	/// <summary>
	/// pozn is passed through with no trimming or length check, so the stored value is exactly what
	/// the caller assigned.
	/// </summary>
	public virtual XSharp.__Usual pozn {
		get {
			return FIELDGET(FieldSymbols._pozn);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._pozn, x);
		}
	}
	/// <summary>
	/// prav reads and writes _prav only. No default is applied here when the field has never been
	/// set, so the getter returns whatever FIELDGET gives in that case.
	/// </summary>
	public virtual XSharp.__Usual prav {
		get {
			return FIELDGET(FieldSymbols._prav);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._prav, x);
		}
	}
	/// <summary>
	/// PRIEZVISKO is upper case while its symbol _priezvisko is lower case. The casing of a
	/// property name has no effect, because each name is bound directly to its symbol.
	/// </summary>
	public virtual XSharp.__Usual PRIEZVISKO {
		get {
			return FIELDGET(FieldSymbols._priezvisko);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._priezvisko, x);
		}
	}
	/// <summary>
	/// r_z and spz are two separate fields. Writing one leaves
	/// the other as it was.
	/// </summary>
	public virtual XSharp.__Usual r_z {
		get {
			return FIELDGET(FieldSymbols._r_z);
		}
		set {
			XSharp.__Usual x = value;
			// No format is enforced on write, so the r_z value reaches FIELDPUT with no change of
			// case and no validation.
			FIELDPUT(FieldSymbols._r_z, x);
		}
	}
	/// <summary>
	/// RODCIS, rodcis_dodv and rodcis1 use three separate symbols. No member copies one into
	/// another, so filling one leaves the other two as they were.
	/// </summary>
	public virtual XSharp.__Usual RODCIS {
		get {
			return FIELDGET(FieldSymbols._rodcis);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._rodcis, x);
		}
	}
	public virtual XSharp.__Usual rodcis_dodv {
		get {
			return FIELDGET(FieldSymbols._rodcis_dodv);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._rodcis_dodv, x);
		}
	}
	/// <summary>
	/// rodcis1 is the only member with this stem that carries a number. It has no numbered siblings
	/// the way sadzba does.
	/// </summary>
	public virtual XSharp.__Usual rodcis1 {
		get {
			return FIELDGET(FieldSymbols._rodcis1);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._rodcis1, x);
		}
	}
	/// <summary>
	/// sadzba and sadzba1 to sadzba12 map to _sadzba and _sadzba1 to _sadzba12, the same numbering as
	/// the ma_dat and VYMERA series. Keep the three series aligned when adding or removing an index.
	/// </summary>
	public virtual XSharp.__Usual sadzba {
		get {
			return FIELDGET(FieldSymbols._sadzba);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._sadzba, x);
		}
	}
	public virtual XSharp.__Usual sadzba1 {
		get {
			return FIELDGET(FieldSymbols._sadzba1);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._sadzba1, x);
		}
	}
	/// <summary>
	/// sadzba10 follows sadzba1 because of the string order used throughout. Like every sadzba
	/// member, it stores its value without applying it to any VYMERA field.
	/// </summary>
	public virtual XSharp.__Usual sadzba10 {
		get {
			return FIELDGET(FieldSymbols._sadzba10);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._sadzba10, x);
		}
	}
	public virtual XSharp.__Usual sadzba11 {
		get {
			return FIELDGET(FieldSymbols._sadzba11);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._sadzba11, x);
		}
	}
	public virtual XSharp.__Usual sadzba12 {
		get {
			return FIELDGET(FieldSymbols._sadzba12);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._sadzba12, x);
		}
	}
	public virtual XSharp.__Usual sadzba2 {
		get {
			return FIELDGET(FieldSymbols._sadzba2);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._sadzba2, x);
		}
	}
	public virtual XSharp.__Usual sadzba3 {
		get {
			return FIELDGET(FieldSymbols._sadzba3);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._sadzba3, x);
		}
	}
	public virtual XSharp.__Usual sadzba4 {
		get {
			return FIELDGET(FieldSymbols._sadzba4);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._sadzba4, x);
		}
	}
	public virtual XSharp.__Usual sadzba5 {
		get {
			return FIELDGET(FieldSymbols._sadzba5);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._sadzba5, x);
		}
	}
	public virtual XSharp.__Usual sadzba6 {
		get {
			return FIELDGET(FieldSymbols._sadzba6);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._sadzba6, x);
		}
	}
	public virtual XSharp.__Usual sadzba7 {
		get {
			return FIELDGET(FieldSymbols._sadzba7);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._sadzba7, x);
		}
	}
	public virtual XSharp.__Usual sadzba8 {
		get {
			return FIELDGET(FieldSymbols._sadzba8);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._sadzba8, x);
		}
	}
	/// <summary>
	/// sadzba9 is the last member of the series, which has thirteen members, from the plain sadzba
	/// to sadzba12.
	/// </summary>
	public virtual XSharp.__Usual sadzba9 {
		get {
			return FIELDGET(FieldSymbols._sadzba9);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._sadzba9, x);
		}
	}
	/// <summary>
	/// splatnost is stored and returned as it is. No property here derives it from another value or
	/// checks it against one.
	/// </summary>
	public virtual XSharp.__Usual splatnost {
		get {
			return FIELDGET(FieldSymbols._splatnost);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._splatnost, x);
		}
	}
	/// <summary>
	/// spolu is a stored field, not a computed sum. Setting sadzba or VYMERA values does not update
	/// it, and the value is whatever was last written.
	/// </summary>
	public virtual XSharp.__Usual spolu {
		get {
			return FIELDGET(FieldSymbols._spolu);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._spolu, x);
		}
	}
	public virtual XSharp.__Usual spz {
		get {
			return FIELDGET(FieldSymbols._spz);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._spz, x);
		}
	}
	/// <summary>
	/// typ_ws shares only the _ws ending with popis_ws. The two properties have no common code path
	/// apart from the inherited FIELDGET and FIELDPUT calls.
	/// </summary>
	public virtual XSharp.__Usual typ_ws {
		get {
			return FIELDGET(FieldSymbols._typ_ws);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._typ_ws, x);
		}
	}
	/// <summary>
	/// uhrada_bez_uhrady is a private, non-virtual method rather than a property. Only code inside
	/// W_Verej can call it, a subclass cannot override it, and this class offers no way to write
	/// _uhrada_bez_uhrady.
	/// </summary>
	private XSharp.__Usual uhrada_bez_uhrady() {
		return FIELDGET(FieldSymbols._uhrada_bez_uhrady);
	}
	/// <summary>
	/// uhrp_dan and uhrpok are written independently. Setting one does
	/// not change the other.
	/// </summary>
	public virtual XSharp.__Usual uhrp_dan {
		get {
			return FIELDGET(FieldSymbols._uhrp_dan);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._uhrp_dan, x);
		}
	}
	public virtual XSharp.__Usual uhrpok {
		get {
			return FIELDGET(FieldSymbols._uhrpok);
		}
		set {
			XSharp.__Usual x = value;
			// The value goes to FIELDPUT under _uhrpok unchanged, and nothing is recomputed
			// afterwards.
			FIELDPUT(FieldSymbols._uhrpok, x);
		}
	}
	/// <summary>
	/// ulava is a plain pass-through to _ulava. No member here reads it to adjust sadzba, spolu or
	/// any other value.
	/// </summary>
	public virtual XSharp.__Usual ulava {
		get {
			return FIELDGET(FieldSymbols._ulava);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._ulava, x);
		}
	}
	/// <summary>
	/// Umiestnenie returns the _umiestnenie value with no lookup or mapping, so the caller gets
	/// exactly what was stored.
	/// </summary>
	public virtual XSharp.__Usual Umiestnenie {
		get {
			return FIELDGET(FieldSymbols._umiestnenie);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._umiestnenie, x);
		}
	}
	/// <summary>
	/// VYMERA and VYMERA1 to VYMERA12 make up the third numbered series of thirteen members.
	/// Upper-case names map to lower-case symbols, for example VYMERA5 to _vymera5.
	/// </summary>
	public virtual XSharp.__Usual VYMERA {
		get {
			return FIELDGET(FieldSymbols._vymera);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._vymera, x);
		}
	}
	public virtual XSharp.__Usual VYMERA1 {
		get {
			return FIELDGET(FieldSymbols._vymera1);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._vymera1, x);
		}
	}
	/// <summary>
	/// VYMERA10 comes before VYMERA2 only because of string ordering. The index in the name, not
	/// the position, selects the symbol.
	/// </summary>
	public virtual XSharp.__Usual VYMERA10 {
		get {
			return FIELDGET(FieldSymbols._vymera10);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._vymera10, x);
		}
	}
	public virtual XSharp.__Usual VYMERA11 {
		get {
			return FIELDGET(FieldSymbols._vymera11);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._vymera11, x);
		}
	}
	public virtual XSharp.__Usual VYMERA12 {
		get {
			return FIELDGET(FieldSymbols._vymera12);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._vymera12, x);
		}
	}
	public virtual XSharp.__Usual VYMERA2 {
		get {
			return FIELDGET(FieldSymbols._vymera2);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._vymera2, x);
		}
	}
	public virtual XSharp.__Usual VYMERA3 {
		get {
			return FIELDGET(FieldSymbols._vymera3);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._vymera3, x);
		}
	}
	public virtual XSharp.__Usual VYMERA4 {
		get {
			return FIELDGET(FieldSymbols._vymera4);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._vymera4, x);
		}
	}
	public virtual XSharp.__Usual VYMERA5 {
		get {
			return FIELDGET(FieldSymbols._vymera5);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._vymera5, x);
		}
	}
	public virtual XSharp.__Usual VYMERA6 {
		get {
			return FIELDGET(FieldSymbols._vymera6);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._vymera6, x);
		}
	}
	public virtual XSharp.__Usual VYMERA7 {
		get {
			return FIELDGET(FieldSymbols._vymera7);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._vymera7, x);
		}
	}
	public virtual XSharp.__Usual VYMERA8 {
		get {
			return FIELDGET(FieldSymbols._vymera8);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._vymera8, x);
		}
	}
	public virtual XSharp.__Usual VYMERA9 {
		get {
			return FIELDGET(FieldSymbols._vymera9);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._vymera9, x);
		}
	}
	/// <summary>
	/// VYUZITIE is outside the VYMERA series even though it starts the same way. It maps to
	/// _vyuzitie, which no numbered member uses.
	/// </summary>
	public virtual XSharp.__Usual VYUZITIE {
		get {
			return FIELDGET(FieldSymbols._vyuzitie);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._vyuzitie, x);
		}
	}
	/// <summary>
	/// ziadost forwards to _ziadost with no check on type or range, so any value the caller assigns
	/// is stored.
	/// </summary>
	public virtual XSharp.__Usual ziadost {
		get {
			return FIELDGET(FieldSymbols._ziadost);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._ziadost, x);
		}
	}
	/// <summary>
	/// ztp maps to _ztp. Like the other accessors it is virtual, so a subclass can
	/// override it to add behavior on get or set.
	/// </summary>
	public virtual XSharp.__Usual ztp {
		get {
			// An override of ztp that calls the base accessor still reaches FIELDGET with _ztp. It
			// can therefore wrap the stored value without changing where that value lives.
			return FIELDGET(FieldSymbols._ztp);
		}
		set {
			XSharp.__Usual x = value;
			FIELDPUT(FieldSymbols._ztp, x);
		}
	}
}
