/*
 * Backs several MFC dialogs, a COM control wrapper, a chart object and a plane-geometry helper.
 * Dialog methods pair each DDX exchange with its DDV range check, or set radio checks and enable
 * controls from flag bytes kept in the dialog object. The chart methods share fields: nlq writes
 * the axis minimum and maximum at byte offsets 152 and 156, which nlf reads to offset values, and
 * nmh writes the quadrant mode at offset 224 that nlw dispatches on. The geometry methods work in
 * gradians (400 per turn) and build on ntf's plane distance and on ntb's and ntl's line tests.
 */
using System;

internal partial class Module1
{
	/// <summary>
	/// Clears the flag at offset 2476, checks radios chosen by offsets 2208 and 2204, enables six
	/// controls and unchecks 9136.
	/// </summary>
	internal static unsafe void nhp(CBorrarAreaDlg* self)
	{
		*((sbyte*)self + 2476) = 0;
		// Only values 0, 1 and 2 check a radio (9023, 9024, 9025); any other value checks none of
		// them. Message 241 is BM_SETCHECK, and wParam 1 sets the check.
		switch (*(int*)((byte*)self + 2208))
		{
			case 0: 
				// The window handle sent to is the int stored 32 bytes into the object GetDlgItem
				// returns.
				SendMessageW(*((int*)GetDlgItem((CWnd*)self, 9023) + 8), 241u, 1u, 0);
				break;
			case 1: 
				SendMessageW(*((int*)GetDlgItem((CWnd*)self, 9024) + 8), 241u, 1u, 0);
				break;
			case 2: 
				SendMessageW(*((int*)GetDlgItem((CWnd*)self, 9025) + 8), 241u, 1u, 0);
				break;
		}
		int radioId, enable1;
		// A nonzero byte checks 9026 and zero checks 9027; the other radio of the pair is not
		// unchecked here.
		if (*((byte*)self + 2204) != 0)
		{
			radioId = 9026;
		}
		else
		{
			radioId = 9027;
		}
		SendMessageW(*((int*)GetDlgItem((CWnd*)self, (uint)radioId) + 8), 241u, 1u, 0);
		// The flag was zeroed at the start, so this test and the five after it all yield 1 and
		// enable 9186, 9187, 9043, 9045, 8682 and 8717.
		if (*((byte*)self + 2476) != 0)
		{
			enable1 = 0;
		}
		else
		{
			enable1 = 1;
		}
		Mfc.EnableWindow(GetDlgItem((CWnd*)self, 9186), enable1);
		int enable2;
		if (*((byte*)self + 2476) != 0)
		{
			enable2 = 0;
		}
		else
		{
			enable2 = 1;
		}
		Mfc.EnableWindow(GetDlgItem((CWnd*)self, 9187), enable2);
		int enable3;
		if (*((byte*)self + 2476) != 0)
		{
			enable3 = 0;
		}
		else
		{
			enable3 = 1;
		}
		Mfc.EnableWindow(GetDlgItem((CWnd*)self, 9043), enable3);
		int enable4;
		if (*((byte*)self + 2476) != 0)
		{
			enable4 = 0;
		}
		else
		{
			enable4 = 1;
		}
		Mfc.EnableWindow(GetDlgItem((CWnd*)self, 9045), enable4);
		int enable5;
		if (*((byte*)self + 2476) != 0)
		{
			enable5 = 0;
		}
		else
		{
			enable5 = 1;
		}
		Mfc.EnableWindow(GetDlgItem((CWnd*)self, 8682), enable5);
		int enable6;
		if (*((byte*)self + 2476) != 0)
		{
			enable6 = 0;
		}
		else
		{
			enable6 = 1;
		}
		Mfc.EnableWindow(GetDlgItem((CWnd*)self, 8717), enable6);
		// BM_SETCHECK with wParam 0 clears the check.
		SendMessageW(*((int*)GetDlgItem((CWnd*)self, 9136) + 8), 241u, 0u, 0);
	}
	
	internal static unsafe void nht(CCalcularPuntosAPartirDeCodigosDlg* self, CDataExchange* pDX) {  }
	
	internal static unsafe AFX_MSGMAP* nhu(CCalcularPuntosAPartirDeCodigosDlg* self)
	{
		return nhv();
	}
	
	/// <summary>
	/// In MFC a DDV check applies to the control exchanged just before it, so each DDV must stay
	/// right after its DDX. The doubles at offset 120 accept 0.001 to 1e6, those at 128 and 136
	/// accept 0.0001 to 1000, and the one at 144 accepts 0.0001 to 1e7. The three strings are
	/// capped at 255 characters, and offset 164 holds the combo box index.
	/// </summary>
	internal static unsafe void nia(CCuadriculaDlg* self, CDataExchange* pDX)
	{
		DDX_Text(pDX, 9042, (double*)((byte*)self + 120));
		DDV_MinMaxDouble(pDX, (double*)((byte*)self + 120), 0.001, 1000000.0);
		DDX_Text(pDX, 9043, (double*)((byte*)self + 128));
		DDV_MinMaxDouble(pDX, (double*)((byte*)self + 128), 0.0001, 1000.0);
		DDX_Text(pDX, 9044, (double*)((byte*)self + 136));
		DDV_MinMaxDouble(pDX, (double*)((byte*)self + 136), 0.0001, 1000.0);
		DDX_Text(pDX, 9045, (double*)((byte*)self + 144));
		DDV_MinMaxDouble(pDX, (double*)((byte*)self + 144), 0.0001, 10000000.0);
		DDX_Text(pDX, 9046, (ATL.bo*)((byte*)self + 152));
		DDV_MaxChars(pDX, (ATL.bo*)((byte*)self + 152), 255);
		DDX_Text(pDX, 8657, (ATL.bo*)((byte*)self + 156));
		DDV_MaxChars(pDX, (ATL.bo*)((byte*)self + 156), 255);
		DDX_Text(pDX, 8660, (ATL.bo*)((byte*)self + 160));
		DDV_MaxChars(pDX, (ATL.bo*)((byte*)self + 160), 255);
		DDX_CBIndex(pDX, 9098, (int*)((byte*)self + 164));
	}
	
	internal static unsafe AFX_MSGMAP* nib(CCuadriculaDlg* self)
	{
		return nic();
	}
	
	/// <summary>
	/// The same DDX/DDV pairing holds here: 0.001 to 1e8 for offset 120, and 0.0001 to 1e7 for
	/// offsets 128 and 136.
	/// </summary>
	internal static unsafe void nik(CLineasTaludesDlg* self, CDataExchange* pDX)
	{
		DDX_Text(pDX, 9042, (double*)((byte*)self + 120));
		DDV_MinMaxDouble(pDX, (double*)((byte*)self + 120), 0.001, 100000000.0);
		DDX_Text(pDX, 9043, (double*)((byte*)self + 128));
		DDV_MinMaxDouble(pDX, (double*)((byte*)self + 128), 0.0001, 10000000.0);
		DDX_Text(pDX, 9044, (double*)((byte*)self + 136));
		DDV_MinMaxDouble(pDX, (double*)((byte*)self + 136), 0.0001, 10000000.0);
	}
	
	internal static unsafe AFX_MSGMAP* nil(CLineasTaludesDlg* self)
	{
		return nim();
	}
	
	/// <summary>
	/// niq runs before the base OnCancel closes the dialog.
	/// </summary>
	internal static unsafe void nir(CLineasTaludesDlg* self)
	{
		niq(self);
		Mfc.CDialog_OnCancel((CDialog*)self);
	}
	
	internal static unsafe void niy(CPonerElevacionDlg* self, CDataExchange* pDX)
	{
		DDX_Text(pDX, 9042, (double*)((byte*)self + 120));
	}
	
	internal static unsafe AFX_MSGMAP* niz(CPonerElevacionDlg* self)
	{
		return nja();
	}
	
	/// <summary>
	/// Flips the flag at offset 146: any nonzero value becomes 0 and zero becomes 1. Control 8383
	/// is enabled only when the new flag is 0.
	/// </summary>
	internal static unsafe void njc(CPonerElevacionDlg* self)
	{
		int toggled;
		if (*((byte*)self + 146) != 0)
		{
			toggled = 0;
		}
		else
		{
			toggled = 1;
		}
		*((sbyte*)self + 146) = (sbyte)toggled;
		int enable;
		if (*((byte*)self + 146) != 0)
		{
			enable = 0;
		}
		else
		{
			enable = 1;
		}
		Mfc.EnableWindow(GetDlgItem((CWnd*)self, 8383), enable);
	}
	
	internal static unsafe void njg(CProyectarPolilineaDlg* self, CDataExchange* pDX)
	{
		DDX_Text(pDX, 9043, (double*)((byte*)self + 120));
		DDV_MinMaxDouble(pDX, (double*)((byte*)self + 120), 0.001, 100000.0);
	}
	
	internal static unsafe AFX_MSGMAP* njh(CProyectarPolilineaDlg* self)
	{
		return nji();
	}
	
	/// <summary>
	/// Message 327 is CB_GETCURSEL. Any result but 0, including -1 for no selection, sets the flag
	/// at offset 136 to 1. Flag 1 disables 9189 and 8682 and enables 9190 and 8703, and flag 0
	/// reverses that, so the two pairs are never enabled together.
	/// </summary>
	internal static unsafe void njm(CProyectarPolilineaDlg* self)
	{
		int selected;
		if (SendMessageW(*((int*)GetDlgItem((CWnd*)self, 9099) + 8), 327u, 0u, 0) != 0)
		{
			selected = 1;
		}
		else
		{
			selected = 0;
		}
		*((sbyte*)self + 136) = (sbyte)selected;
		int enableFirst;
		if (*((byte*)self + 136) != 0)
		{
			enableFirst = 0;
		}
		else
		{
			enableFirst = 1;
		}
		Mfc.EnableWindow(GetDlgItem((CWnd*)self, 9189), enableFirst);
		int enableSecond;
		if (*((byte*)self + 136) != 0)
		{
			enableSecond = 0;
		}
		else
		{
			enableSecond = 1;
		}
		Mfc.EnableWindow(GetDlgItem((CWnd*)self, 8682), enableSecond);
		Mfc.EnableWindow(GetDlgItem((CWnd*)self, 9190), *((byte*)self + 136));
		Mfc.EnableWindow(GetDlgItem((CWnd*)self, 8703), *((byte*)self + 136));
	}
	
	/// <summary>
	/// Toggles the flag at offset 1208. Unlike njc, control 9043 is enabled exactly when the new
	/// flag is 1.
	/// </summary>
	internal static unsafe void njr(CProyectarPolilineaDlg* self)
	{
		int toggled;
		if (*((byte*)self + 1208) != 0)
		{
			toggled = 0;
		}
		else
		{
			toggled = 1;
		}
		*((sbyte*)self + 1208) = (sbyte)toggled;
		Mfc.EnableWindow(GetDlgItem((CWnd*)self, 9043), *((byte*)self + 1208));
	}
	
	internal static unsafe CRuntimeClass* nju()
	{
		return Mfc.CWnd_GetThisClass();
	}
	
	/// <summary>
	/// Each CSCom setter passes a dispatch id and a VARTYPE to SetProperty: 2 (VT_I2) for shorts, 8
	/// (VT_BSTR) for strings and 11 (VT_BOOL) for ints.
	/// </summary>
	internal static unsafe void njw(CSCom* self, short n)
	{
		SetProperty((CWnd*)self, 6, 2, n);
	}
	
	internal static unsafe void njx(CSCom* self, short n)
	{
		SetProperty((CWnd*)self, 12, 2, n);
	}
	
	internal static unsafe void njy(CSCom* self, short n)
	{
		SetProperty((CWnd*)self, 13, 2, n);
	}
	
	internal static unsafe void njz(CSCom* self, short n)
	{
		SetProperty((CWnd*)self, 14, 2, n);
	}
	
	internal static unsafe void nka(CSCom* self, short n)
	{
		SetProperty((CWnd*)self, 15, 2, n);
	}
	
	internal static unsafe void nkb(CSCom* self, short n)
	{
		SetProperty((CWnd*)self, 16, 2, n);
	}
	
	/// <summary>
	/// The char pointer is reinterpreted as a ushort pointer, not converted.
	/// </summary>
	internal static unsafe void nkc(CSCom* self, char* str)
	{
		SetProperty((CWnd*)self, 19, 8, (ushort*)str);
	}
	
	internal static unsafe void nkd(CSCom* self, int n)
	{
		SetProperty((CWnd*)self, 24, 11, n);
	}
	
	internal static unsafe void nke(CSCom* self, short n)
	{
		SetProperty((CWnd*)self, 28, 2, n);
	}
	
	internal static unsafe void nkf(CSCom* self, char* str)
	{
		SetProperty((CWnd*)self, 35, 8, (ushort*)str);
	}
	
	internal static unsafe void nkh(CSCom* self, int n)
	{
		SetProperty((CWnd*)self, 37, 11, n);
	}
	
	internal static unsafe void nki(CSCom* self, int n)
	{
		SetProperty((CWnd*)self, 38, 11, n);
	}
	
	internal static unsafe void nkk(CSCom* self, int n)
	{
		SetProperty((CWnd*)self, 39, 11, n);
	}
	
	internal static unsafe void nko(CUnirDlg* self, CDataExchange* pDX)
	{
		DDX_Text(pDX, 9042, (double*)((byte*)self + 120));
		DDV_MinMaxDouble(pDX, (double*)((byte*)self + 120), 0.001, 1000000.0);
	}
	
	internal static unsafe AFX_MSGMAP* nkp(CUnirDlg* self)
	{
		return nkq();
	}
	
	/// <summary>
	/// The dialog closes only if nkt returns true; otherwise it stays open.
	/// </summary>
	internal static unsafe void nku(CUnirDlg* self)
	{
		if (!nkt(self))
		{
			return;
		}
		Mfc.CDialog_OnCancel((CDialog*)self);
	}
	
	internal static unsafe AFX_MSGMAP* nla(CGraph* self)
	{
		return nlb();
	}
	
	/// <summary>
	/// Stores the graph type at offset 92, which nmh later reads. Types 30, 31, 32 and 320 set
	/// offset 256 to 1; other types leave it unchanged rather than resetting it.
	/// </summary>
	internal static unsafe void nlc(CGraph* self, int gType)
	{
		*(int*)((byte*)self + 92) = gType;
		if ((gType == 30) || ((gType == 320) || ((gType == 31) || (gType == 32))))
		{
			*(int*)((byte*)self + 256) = 1;
		}
	}
	
	internal static unsafe void nld(CGraph* self, int alignValue)
	{
		*(int*)((byte*)self + 180) = alignValue;
	}
	
	/// <summary>
	/// Offsets 152 and 156 are the minimum and maximum ticks that nlq writes. If the minimum is
	/// positive, nne's value is measured from it; if instead the maximum is negative, it is
	/// measured from that; otherwise the value is used as is. The cast truncates toward zero.
	/// Example: minimum 10, value 25, scale 2 gives (25-10)*2 = 30.
	/// </summary>
	internal static unsafe int nlf(CGraph* self, int dataSet, CGraphSeries* tmpSeries, double dataScale)
	{
		int returnValue;
		if (*(int*)((byte*)self + 152) > 0)
		{
			returnValue = (int)((nne(tmpSeries, dataSet) - *(int*)((byte*)self + 152)) * 1d * dataScale);
		}
		else
		{
			if (*(int*)((byte*)self + 156) < 0)
			{
				returnValue = (int)((nne(tmpSeries, dataSet) - *(int*)((byte*)self + 156)) * 1d * dataScale);
			}
			else
			{
				returnValue = (int)(nne(tmpSeries, dataSet) * 1d * dataScale);
			}
		}
		return returnValue;
	}
	
	/// <summary>
	/// Offset 160 keeps the largest count nnf has returned over all added series and only ever
	/// grows. The series is then appended to the list whose handle is at offset 88.
	/// </summary>
	internal static unsafe void nlj(CGraph* self, CGraphSeries* dataSet)
	{
		int count = 0;
		count = nnf(dataSet);
		if (count > *(int*)((byte*)self + 160))
		{
			*(int*)((byte*)self + 160) = count;
		}
		AddTail(*(int*)((byte*)self + 88), (CObject*)dataSet);
	}
	
	internal static unsafe void nlp(CGraph* self, int hasGridLines)
	{
		*(int*)((byte*)self + 196) = hasGridLines;
	}
	
	/// <summary>
	/// The fields are ints: index 38 is the minimum, 39 the maximum, 21 the step and 37 the tick
	/// count. Indices 38 and 39 are byte offsets 152 and 156.
	/// </summary>
	internal static unsafe void nlq(CGraph* self, int minTick, int maxTick, int tickStep)
	{
		int* fields = (int*)self;
		*(fields + 39) = maxTick;
		*(fields + 38) = minTick;
		// An empty or inverted range becomes one unit above the minimum; for example, minimum 5
		// and maximum 3 gives maximum 6.
		if (*(fields + 39) - *(fields + 38) == 0)
		{
			*(fields + 39) = *(fields + 38) + 1;
		}
		if (*(fields + 39) < *(fields + 38))
		{
			*(fields + 39) = *(fields + 38) + 1;
		}
		// A step wider than the range collapses to a single step that spans the whole range.
		if (tickStep > *(fields + 39) - *(fields + 38))
		{
			*(fields + 21) = *(fields + 39) - *(fields + 38);
			*(fields + 37) = 1;
		}
		else
		{
			*(fields + 21) = tickStep;
			*(fields + 37) = (*(fields + 39) - *(fields + 38)) / tickStep;
		}
		// Rounds the count up when the step does not divide the range: 0 to 10 with step 3 gives
		// 10/3 = 3, and 3*3 = 9 < 10, so 4 ticks.
		if (*(fields + 37) * tickStep < *(fields + 39) - *(fields + 38))
		{
			*(fields + 37) += 1;
		}
	}
	
	/// <summary>
	/// Dispatches on the quadrant mode that nmh stores; values outside 1 to 4 draw nothing here.
	/// </summary>
	internal static unsafe void nlw(CGraph* self, CDC* pDC)
	{
		switch (*(int*)((byte*)self + 224))
		{
			case 1: 
				nlx(self, pDC);
				break;
			case 2: 
				nly(self, pDC);
				break;
			case 3: 
				nlz(self, pDC);
				break;
			case 4: 
				nma(self, pDC);
				break;
		}
	}
	
	/// <summary>
	/// Graph types 2, 4, 31 and 32 ignore this call. For other types, a value from 1 to 4 is stored
	/// and offset 228 is set to 1; an out-of-range value falls back to 1 and leaves 228 untouched.
	/// </summary>
	internal static unsafe void nmh(CGraph* self, int quads)
	{
		int graphType = *(int*)((byte*)self + 92);
		if ((graphType != 2) && ((graphType != 32) && ((graphType != 31) && (graphType != 4))))
		{
			if ((quads >= 1) && (quads <= 4))
			{
				*(int*)((byte*)self + 224) = quads;
				*(int*)((byte*)self + 228) = 1;
			}
			else
			{
				*(int*)((byte*)self + 224) = 1;
			}
		}
	}
	
	/// <summary>
	/// Stores the group at offset 0 and the color bits as an int at offset 4. nmk reads them back
	/// as a uint, so the bit pattern round-trips unchanged.
	/// </summary>
	internal static unsafe CGraphDataColor* nmi(CGraphDataColor* self, int group, uint color)
	{
		*(int*)self = group;
		*(int*)((byte*)self + 4) = (int)color;
		return self;
	}
	
	internal static unsafe void nmj(CGraphDataColor* self) {  }
	
	internal static unsafe uint nmk(CGraphDataColor* self)
	{
		return (uint)*(int*)((byte*)self + 4);
	}
	
	/// <summary>
	/// Both coordinates start at zero. nmn and nmp set and read x at offset 0, and nmo and nmq set
	/// and read y at offset 4.
	/// </summary>
	internal static unsafe CGraphDataSet* nml(CGraphDataSet* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}
	
	internal static unsafe void nmm(CGraphDataSet* self) {  }
	
	internal static unsafe void nmn(CGraphDataSet* self, int x)
	{
		*(int*)self = x;
	}
	
	internal static unsafe void nmo(CGraphDataSet* self, int y)
	{
		*(int*)((byte*)self + 4) = y;
	}
	
	internal static unsafe int nmp(CGraphDataSet* self)
	{
		return *(int*)self;
	}
	
	internal static unsafe int nmq(CGraphDataSet* self)
	{
		return *(int*)((byte*)self + 4);
	}
	
	internal static unsafe int nmu(CGraphLegend* self)
	{
		return *(int*)self;
	}
	
	/// <summary>
	/// Destroys the CString member at offset 4; nmy does the same for offset 28.
	/// </summary>
	internal static unsafe void nmv(CGraphLegendSet* self)
	{
		CString_Destruct((ATL.bo*)((byte*)self + 4));
	}
	
	internal static unsafe void nmy(CGraphPieLabel* self)
	{
		CString_Destruct((ATL.bo*)((byte*)self + 28));
	}
	
	internal static unsafe CRuntimeClass* nni()
	{
		return Mfc.CDialog_GetThisClass();
	}
	
	internal static unsafe void nnn(CAadirPREALDlg* self, CDataExchange* pDX) {  }
	
	internal static unsafe AFX_MSGMAP* nno(CAadirPREALDlg* self)
	{
		return nnp();
	}
	
	internal static unsafe CRuntimeClass* nnt()
	{
		return Mfc.CDialog_GetThisClass();
	}
	
	internal static unsafe void nny(CAcercaDeInsteLUX1* self, CDataExchange* pDX) {  }
	
	internal static unsafe AFX_MSGMAP* nnz(CAcercaDeInsteLUX1* self)
	{
		return noa();
	}
	
	internal static unsafe CRuntimeClass* noe()
	{
		return Mfc.CDialog_GetThisClass();
	}
	
	internal static unsafe void noj(CCalculoRadialesDlg* self, CDataExchange* pDX) {  }
	
	internal static unsafe AFX_MSGMAP* nok(CCalculoRadialesDlg* self)
	{
		return nol();
	}
	
	/// <summary>
	/// nor runs before nos.
	/// </summary>
	internal static unsafe void nou(CCalculoRadialesDlg* self)
	{
		nor(self);
		nos(self);
	}
	
	/// <summary>
	/// Calls nto with the geometry object embedded at offset 872 and an address 26936 bytes past
	/// the value in the dialog's int at index 29, then calls nor. noz does the same with 26940 and
	/// then calls nos.
	/// </summary>
	internal static unsafe void nox(CCalculoRadialesDlg* self)
	{
		nto((CGeometria*)((byte*)self + 872), (_PREAL**)(*((int*)self + 29) + 26936));
		nor(self);
	}
	
	internal static unsafe void noz(CCalculoRadialesDlg* self)
	{
		nto((CGeometria*)((byte*)self + 872), (_PREAL**)(*((int*)self + 29) + 26940));
		nos(self);
	}
	
	internal static unsafe CRuntimeClass* npc()
	{
		return Mfc.CDialog_GetThisClass();
	}
	
	/// <summary>
	/// Both ints are limited to 0 through 16 inclusive.
	/// </summary>
	internal static unsafe void nph(CEditorConfigurarOpcionesDlg* self, CDataExchange* pDX)
	{
		DDX_Text(pDX, 9042, (int*)((byte*)self + 120));
		DDV_MinMaxInt(pDX, *(int*)((byte*)self + 120), 0, 16);
		DDX_Text(pDX, 9043, (int*)((byte*)self + 124));
		DDV_MinMaxInt(pDX, *(int*)((byte*)self + 124), 0, 16);
	}
	
	internal static unsafe AFX_MSGMAP* npi(CEditorConfigurarOpcionesDlg* self)
	{
		return npj();
	}
	
	internal static unsafe CRuntimeClass* npm()
	{
		return Mfc.CDialog_GetThisClass();
	}
	
	internal static unsafe void npr(CImportarFicheroGeograficasDlg* self, CDataExchange* pDX) {  }
	
	internal static unsafe AFX_MSGMAP* nps(CImportarFicheroGeograficasDlg* self)
	{
		return npt();
	}
	
	internal static unsafe CRuntimeClass* npx()
	{
		return Mfc.CDialog_GetThisClass();
	}
	
	internal static unsafe void nqc(CImportarFicheroKMLGoogleDlg* self, CDataExchange* pDX) {  }
	
	internal static unsafe AFX_MSGMAP* nqd(CImportarFicheroKMLGoogleDlg* self)
	{
		return nqe();
	}
	
	internal static unsafe CRuntimeClass* nqi()
	{
		return Mfc.CDialog_GetThisClass();
	}
	
	internal static unsafe void nqn(CImportarFicheroRejillaDlg* self, CDataExchange* pDX) {  }
	
	internal static unsafe AFX_MSGMAP* nqo(CImportarFicheroRejillaDlg* self)
	{
		return nqp();
	}
	
	internal static unsafe CRuntimeClass* nqx()
	{
		return Mfc.CDialog_GetThisClass();
	}
	
	internal static unsafe void nrc(CInsertarAcuerdos* self, CDataExchange* pDX) {  }
	
	internal static unsafe AFX_MSGMAP* nrd(CInsertarAcuerdos* self)
	{
		return nre();
	}
	
	internal static unsafe CRuntimeClass* nrk()
	{
		return Mfc.CDialog_GetThisClass();
	}
	
	internal static unsafe void nrp(CInsertarPuntoPinchado* self, CDataExchange* pDX) {  }
	
	internal static unsafe AFX_MSGMAP* nrq(CInsertarPuntoPinchado* self)
	{
		return nrr();
	}
	
	internal static unsafe CRuntimeClass* nsc()
	{
		return Mfc.CDialog_GetThisClass();
	}
	
	internal static unsafe void nsh(CInsterAlineacionesDlg* self, CDataExchange* pDX) {  }
	
	internal static unsafe AFX_MSGMAP* nsi(CInsterAlineacionesDlg* self)
	{
		return nsj();
	}
	
	/// <summary>
	/// seccion and linea are ignored. Both loaders only report whether LoadString returned nonzero.
	/// </summary>
	internal static unsafe bool LeeString(uint nID, ATL.bo* str, int seccion, int linea)
	{
		return LoadString(str, nID) != 0;
	}
	
	internal static unsafe bool LoadStringIdioma(ATL.bo* strin, uint nID)
	{
		return LoadString(strin, nID) != 0;
	}
	
	/// <summary>
	/// Every field starts at zero except the byte at offset 9, which is set to 3.
	/// </summary>
	internal static unsafe _RPKS* nsw(_RPKS* self)
	{
		*(double*)self = 0;
		*((sbyte*)self + 8) = 0;
		*((sbyte*)self + 9) = 3;
		*(double*)((byte*)self + 16) = 0;
		*(double*)((byte*)self + 24) = 0;
		*(int*)((byte*)self + 32) = 0;
		*(int*)((byte*)self + 36) = 0;
		return self;
	}
	
	/// <summary>
	/// Uses the law of cosines to get the angle at the vertex in gradians, since 200/π converts
	/// radians. It returns 0 when any side is shorter than 0.001. Example: vertex (0,0), p1 (1,0),
	/// p2 (0,1) gives sides 1 and 1 with opposite side √2, so acos(0) = π/2, which is 100.
	/// </summary>
	internal static unsafe double nta(CGeometria* self, double* vertex, double* p1, double* p2)
	{
		double opposite = ntf(self, p1, p2);
		double side1 = ntf(self, vertex, p2);
		double side2 = ntf(self, vertex, p1);
		double returnValue;
		if ((opposite < 0.001) || ((side1 < 0.001) || (side2 < 0.001)))
		{
			returnValue = 0;
		}
		else
		{
			returnValue = Math.Acos((side1 * side1 + side2 * side2 - opposite * opposite) / (2 * side1 * side2)) * 200 / (Math.Acos(0) * 2);
		}
		return returnValue;
	}
	
	/// <summary>
	/// The expression is twice the signed triangle area, so the 0.1 tolerance is in squared units.
	/// Example: (0,0), (10,0), (10,0.01) gives 0.1, which is not below 0.1, so the result is false.
	/// </summary>
	internal static unsafe bool ntb(CGeometria* self, double* p1, double* p2, double* p3)
	{
		return (Math.Abs(*p3 * *(p1 + 1) + *(p3 + 1) * *p2 + *p1 * *(p2 + 1) - *p2 * *(p1 + 1) - *p3 * *(p2 + 1) - *(p3 + 1) * *p1) < 0.1);
	}
	
	/// <summary>
	/// Returns false only when both points of the second line lie on the first line. Otherwise it
	/// returns true with both angles 0 when the slopes differ by under 0.001, both 100 when the
	/// lines are perpendicular, and otherwise angle2 as the negative of angle1.
	/// </summary>
	internal static unsafe bool ntc(CGeometria* self, double* start1, double* end1, double* start2, double* end2, double* angle1, double* angle2)
	{
		*angle2 = 0;
		*angle1 = 0;
		if (ntb(self, start1, end1, start2) && ntb(self, start1, end1, end2))
		{
			return false;
		}
		double dy1 = *(end1 + 1) - *(start1 + 1);
		double dy2 = *(end2 + 1) - *(start2 + 1);
		double dx1 = -(*end1 - *start1);
		double dx2 = -(*end2 - *start2);
		double divisor1;
		// For a vertical line the divisor 0.001 gives a steep finite slope: Δy 5 gives -5/0.001 =
		// -5000.
		if (dx1 == 0)
		{
			divisor1 = 0.001;
		}
		else
		{
			divisor1 = dx1;
		}
		double slope1 = -dy1 / divisor1;
		double divisor2;
		if (dx2 == 0)
		{
			divisor2 = 0.001;
		}
		else
		{
			divisor2 = dx2;
		}
		double slope2 = -dy2 / divisor2;
		if (Math.Abs(slope1 - slope2) < 0.001)
		{
			return true;
		}
		*angle2 = 100;
		*angle1 = 100;
		if (Math.Abs(1 + slope1 * slope2) < 0.001)
		{
			return true;
		}
		*angle1 = Math.Atan((slope1 - slope2) / (1 + slope1 * slope2)) * 200 / (Math.Acos(0) * 2);
		*angle2 = Math.Atan((slope2 - slope1) / (1 + slope2 * slope1)) * 200 / (Math.Acos(0) * 2);
		return true;
	}
	
	/// <summary>
	/// Computes the azimuth in gradians, clockwise from the +y axis, since it takes atan of dx/dy
	/// and then corrects by quadrant. From (0,0): (1,1) gives 50, (1,-1) gives 150, (-1,-1) gives
	/// 250 and (-1,1) gives 350.
	/// </summary>
	internal static unsafe double ntd(CGeometria* self, double* origin, double* target)
	{
		double azimuth;
		if (*(target + 1) != *(origin + 1))
		{
			azimuth = Math.Atan((*target - *origin) / (*(target + 1) - *(origin + 1))) * 200 / (Math.Acos(0) * 2);
			double adjusted;
			if (*origin > *target)
			{
				double returnValue;
				if (*(origin + 1) > *(target + 1))
				{
					returnValue = azimuth + 200;
				}
				else
				{
					returnValue = azimuth + 400;
				}
				adjusted = returnValue;
			}
			else
			{
				double returnValue0;
				if (*(origin + 1) > *(target + 1))
				{
					returnValue0 = azimuth + 200;
				}
				else
				{
					returnValue0 = azimuth;
				}
				adjusted = returnValue0;
			}
			azimuth = adjusted;
		}
		else
		{
			// With equal y, a target to the west gives 300; anything else, including identical
			// points, gives 100.
			if (*origin > *target)
			{
				azimuth = 300;
			}
			else
			{
				azimuth = 100;
			}
		}
		// Values that round to a full turn wrap to 0, so the result stays in [0, 400).
		if (azimuth >= 399.99999999)
		{
			azimuth = 0;
		}
		return azimuth;
	}
	
	/// <summary>
	/// Moves |D| from the origin along azimuth Ang in gradians, the inverse of ntd; a negative D
	/// acts like a positive one. Example: origin (0,0), D 10, Ang 100 gives (10, ~0).
	/// </summary>
	internal static unsafe void nte(CGeometria* self, double* result, double* origin, double D, double Ang)
	{
		*result = *origin + Math.Abs(D) * Math.Sin(Ang * (Math.Acos(0) * 2) / 200);
		*(result + 1) = *(origin + 1) + Math.Abs(D) * Math.Cos(Ang * (Math.Acos(0) * 2) / 200);
	}
	
	/// <summary>
	/// Plane distance; any third coordinate is ignored, unlike ntg below, which includes z.
	/// </summary>
	internal static unsafe double ntf(CGeometria* self, double* p1, double* p2)
	{
		return Math.Sqrt((*p2 - *p1) * (*p2 - *p1) + (*(p2 + 1) - *(p1 + 1)) * (*(p2 + 1) - *(p1 + 1)));
	}
	
	internal static unsafe double ntg(CGeometria* self, double* p1, double* p2)
	{
		return Math.Sqrt((*p2 - *p1) * (*p2 - *p1) + (*(p2 + 1) - *(p1 + 1)) * (*(p2 + 1) - *(p1 + 1)) + (*(p2 + 2) - *(p1 + 2)) * (*(p2 + 2) - *(p1 + 2)));
	}
	
	/// <summary>
	/// Signed perpendicular distance of (x, y) from the infinite line through p1 and p2, or 0 when
	/// the points coincide. Example: p1 (0,0), p2 (1,0), point (0,2) gives -2.
	/// </summary>
	internal static unsafe double nth(CGeometria* self, double* p1, double* p2, double x, double y)
	{
		double coefA = *(p2 + 1) - *(p1 + 1);
		double coefB = *p1 - *p2;
		double coefC = -(*p1 * coefA + *(p1 + 1) * coefB);
		double returnValue;
		if (coefA * coefA + coefB * coefB == 0)
		{
			returnValue = 0;
		}
		else
		{
			returnValue = (coefA * x + coefB * y + coefC) / Math.Sqrt(coefA * coefA + coefB * coefB);
		}
		return returnValue;
	}
	
	/// <summary>
	/// True when the distance differs from |radius| by strictly less than precision.
	/// </summary>
	internal static unsafe bool ntj(CGeometria* self, double* center, double radius, double* point, double precision)
	{
		double distance = ntf(self, center, point);
		return (distance + precision > Math.Abs(radius) && distance - precision < Math.Abs(radius));
	}
	
	/// <summary>
	/// After the line test, a point between the endpoints has toStart + toEnd equal to the length.
	/// Example: (12,0) on (0,0)-(10,0) gives 12 + 2 = 14, which exceeds 10 + precision.
	/// </summary>
	internal static unsafe bool ntk(CGeometria* self, double* start, double* end, double* point, double precision)
	{
		if (ntl(self, start, end, point, precision) == 0)
		{
			return false;
		}
		double toStart = ntf(self, point, start);
		double toEnd = ntf(self, point, end);
		double length = ntf(self, start, end);
		return (toStart + toEnd + precision > length && toStart + toEnd - precision < length);
	}
	
	/// <summary>
	/// The deviation is not divided by the segment length, so the tolerance scales with length.
	/// Example: (0,0)-(10,0) and point (5,0.05) give 0.5, so precision must exceed 0.5.
	/// </summary>
	internal static unsafe sbyte ntl(CGeometria* self, double* start, double* end, double* point, double precision)
	{
		double coefA = *(end + 1) - *(start + 1);
		double coefB = -(*end - *start);
		double coefC = *start * (*(end + 1) - *(start + 1)) - *(start + 1) * (*end - *start);
		double deviation = Math.Abs(coefA * *point + coefB * *(point + 1) - coefC);
		return (deviation >= precision) ? (sbyte)0 : (sbyte)1;
	}
	
	/// <summary>
	/// Writes each line as ax + by = c and solves by Cramer's rule, so the lines are infinite and
	/// the point may lie outside both segments. A determinant within ±0.001 returns false with the
	/// output zeroed. Example: (0,0)-(2,2) and (0,2)-(2,0) give determinant -8 and intersection
	/// (1,1).
	/// </summary>
	internal static unsafe bool ntm(CGeometria* self, double* start1, double* end1, double* start2, double* end2, double* intersection)
	{
		*intersection = 0;
		*(intersection + 1) = 0;
		*(intersection + 2) = 0;
		double a1 = *(end1 + 1) - *(start1 + 1);
		double a2 = *(end2 + 1) - *(start2 + 1);
		double b1 = -(*end1 - *start1);
		double b2 = -(*end2 - *start2);
		double c1 = *start1 * (*(end1 + 1) - *(start1 + 1)) - *(start1 + 1) * (*end1 - *start1);
		double c2 = *start2 * (*(end2 + 1) - *(start2 + 1)) - *(start2 + 1) * (*end2 - *start2);
		double determinant = a1 * b2 - b1 * a2;
		bool returnValue;
		if (determinant + 0.001 > 0 && determinant - 0.001 < 0)
		{
			returnValue = false;
		}
		else
		{
			*intersection = (c1 * b2 - b1 * c2) / determinant;
			*(intersection + 1) = (a1 * c2 - c1 * a2) / determinant;
			*(intersection + 2) = 0;
			returnValue = true;
		}
		return returnValue;
	}
}
