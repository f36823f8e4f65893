using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualC.MFC;
using Transversales;

internal partial class Module1
{
	internal unsafe static AFX_MSGMAP* eks(CImportarDlg* b)
	{
		return ekt();
	}

	internal unsafe static int ekz(CImportarDlg* b, sbyte* st)
	{
		sbyte b2 = 0;
		sbyte* ptr = st;
		while (true)
		{
			bool flag = b2 == -1;
			if (flag)
			{
				break;
			}
			b2 = (sbyte)fgetc(*(int*)((byte*)b + 136));
			bool flag2 = feof(*(int*)((byte*)b + 136)) != 0;
			if (flag2)
			{
				break;
			}
			if (b2 != 10 && b2 != 13)
			{
				*ptr = b2;
				ptr++;
			}
			bool flag3 = ferror(*(int*)((byte*)b + 136)) == 0;
			if (!flag3)
			{
				return -5001;
			}
			if (b2 == 10)
			{
				break;
			}
		}
		*ptr = 0;
		return 5100;
	}

	internal unsafe static void elm(CImprimirExportarDlg* b)
	{
		Mfc.CDialog_Destruct((CDialog*)b);
	}

	internal unsafe static void eln(CImprimirExportarDlg* b, CDataExchange* pDX)
	{
		CImprimirExportarDlg* ptr = (CImprimirExportarDlg*)((byte*)b + 116);
		DDX_Text(pDX, 13000, (int*)ptr);
		DDV_MinMaxInt(pDX, *(int*)ptr, 1, 100000);
		CImprimirExportarDlg* ptr2 = (CImprimirExportarDlg*)((byte*)b + 120);
		DDX_Text(pDX, 13001, (int*)ptr2);
		DDV_MinMaxInt(pDX, *(int*)ptr2, 1, 100000);
	}

	internal unsafe static AFX_MSGMAP* elo(CImprimirExportarDlg* b)
	{
		return elp();
	}

	internal unsafe static int elq(CImprimirExportarDlg* b)
	{
		Mfc.CDialog_OnInitDialog((CDialog*)b);
		byte b2 = *(byte*)((byte*)b + 124);
		SendMessageW(*(int*)((byte*)Mfc.GetDlgItem((CWnd*)b, 15015) + 32), 241U, (uint)((b2 == 0) ? 1 : 0), 0);
		return 1;
	}

	internal unsafe static void elr(CImprimirExportarDlg* b)
	{
		*((sbyte*)b + 124) = 1;
		CWnd* b2 = Mfc.GetDlgItem((CWnd*)b, 13000);
		Mfc.EnableWindow(b2, 0);
		byte b3 = *(byte*)((byte*)b + 124);
		CWnd* b4 = Mfc.GetDlgItem((CWnd*)b, 13001);
		Mfc.EnableWindow(b4, (int)((b3 == 0) ? 1 : 0));
	}

	internal unsafe static void els(CImprimirExportarDlg* b)
	{
		*((sbyte*)b + 124) = 0;
		CWnd* b2 = Mfc.GetDlgItem((CWnd*)b, 13000);
		Mfc.EnableWindow(b2, 1);
		byte b3 = *(byte*)((byte*)b + 124);
		CWnd* b4 = Mfc.GetDlgItem((CWnd*)b, 13001);
		Mfc.EnableWindow(b4, (int)((b3 == 0) ? 1 : 0));
	}

	internal unsafe static tagRECT* elu(CRect* b)
	{
		return (tagRECT*)b;
	}

	internal unsafe static void MoveWindow(CWnd* b, tagRECT* lpRect, int bRepaint)
	{
		int num = *(int*)((byte*)lpRect + 4);
		int num2 = *(int*)lpRect;
		MoveWindow(b, num2, num, *(int*)((byte*)lpRect + 8) - num2, *(int*)((byte*)lpRect + 12) - num, bRepaint);
	}

	internal unsafe static void elw(CWnd* b, tagRECT* lpRect)
	{
		GetWindowRect(*(int*)((byte*)b + 32), lpRect);
	}

	internal unsafe static void emf(CViewPro* b)
	{
		Mfc.CWnd_Destruct((CWnd*)b);
	}

	internal unsafe static void emi(CImprimirTransporteTierrasDlg* b, CDataExchange* pDX)
	{
		DDX_Control(pDX, 15025, (CWnd*)((byte*)b + 116));
	}

	internal unsafe static AFX_MSGMAP* emj(CImprimirTransporteTierrasDlg* b)
	{
		return emk();
	}

	internal unsafe static void emn(CImprimirTransporteTierrasDlg* b)
	{
		Mfc.CDialog_OnCancel((CDialog*)b);
	}

	internal unsafe static void emo(CImprimirTransporteTierrasDlg* b)
	{
		Mfc.CDialog_OnOK((CDialog*)b);
	}

	internal unsafe static void ems(CImprimirTransporteTierrasDlg* b)
	{
		bool flag = *(int*)((byte*)b + 468) > 1;
		if (flag)
		{
			*(int*)((byte*)b + 468) = 1;
			emr(b, 1, 0);
		}
	}

	internal unsafe static void emt(CImprimirTransporteTierrasDlg* b)
	{
		int num = *(int*)((byte*)b + 468);
		bool flag = num > 1;
		if (flag)
		{
			int num2 = num - 1;
			*(int*)((byte*)b + 468) = num2;
			emr(b, num2, 0);
		}
	}

	internal unsafe static void emu(CImprimirTransporteTierrasDlg* b)
	{
		int num = *(int*)((byte*)b + 468);
		bool flag = num < emq(b);
		if (flag)
		{
			int num2 = num + 1;
			*(int*)((byte*)b + 468) = num2;
			emr(b, num2, 0);
		}
	}

	internal unsafe static void emv(CImprimirTransporteTierrasDlg* b)
	{
		bool flag = *(int*)((byte*)b + 468) < emq(b);
		if (flag)
		{
			int num = emq(b);
			*(int*)((byte*)b + 468) = num;
			emr(b, num, 0);
		}
	}

	internal unsafe static void ene(CIncrementoCotaDlg* b)
	{
		Mfc.CDialog_Destruct((CDialog*)b);
	}

	internal unsafe static void enf(CIncrementoCotaDlg* b, CDataExchange* pDX)
	{
		CIncrementoCotaDlg* ptr = (CIncrementoCotaDlg*)((byte*)b + 120);
		DDX_Text(pDX, 14011, (double*)ptr);
		DDV_MinMaxDouble(pDX, (double*)ptr, -1E+09, 1E+09);
	}

	internal unsafe static AFX_MSGMAP* eng(CIncrementoCotaDlg* b)
	{
		return enh();
	}

	internal unsafe static void enk(CIncrementoPK* b)
	{
		Mfc.CDialog_Destruct((CDialog*)b);
	}

	internal unsafe static void enl(CIncrementoPK* b, CDataExchange* pDX)
	{
		DDX_Text(pDX, 13000, (double*)((byte*)b + 120));
		DDX_Text(pDX, 13001, (double*)((byte*)b + 128));
	}

	internal unsafe static AFX_MSGMAP* enm(CIncrementoPK* b)
	{
		return enn();
	}

	internal unsafe static int eno(CIncrementoPK* b)
	{
		Mfc.CDialog_OnInitDialog((CDialog*)b);
		CWnd* b2 = Mfc.GetDlgItem((CWnd*)b, 15013);
		SendMessageW(*(int*)((byte*)b2 + 32), 241U, 1U, 0);
		return 1;
	}

	internal unsafe static void enp(CIncrementoPK* b)
	{
		*((sbyte*)b + 136) = 1;
	}

	internal unsafe static void enq(CIncrementoPK* b)
	{
		*((sbyte*)b + 136) = 0;
	}

	internal unsafe static void enu(CInsertarPKsInterpoladosDlg* b, CDataExchange* pDX)
	{
		DDX_Control(pDX, 15226, (CWnd*)((byte*)b + 116));
	}

	internal unsafe static AFX_MSGMAP* env(CInsertarPKsInterpoladosDlg* b)
	{
		return enw();
	}

	internal unsafe static void enz(CInsertarPKsInterpoladosDlg* b)
	{
		Mfc.EndDialog((CDialog*)b, 1026);
	}

	internal unsafe static void eoc(CInsertarVerticePKsMarcadosDlg* b)
	{
		Mfc.CDialog_Destruct((CDialog*)b);
	}

	internal unsafe static void eod(CInsertarVerticePKsMarcadosDlg* b, CDataExchange* pDX)
	{
	}

	internal unsafe static AFX_MSGMAP* eoe(CInsertarVerticePKsMarcadosDlg* b)
	{
		return eof();
	}

	internal unsafe static void eol(CInterseccionDlg* b, CDataExchange* pDX)
	{
		DDX_Control(pDX, 15226, (CWnd*)((byte*)b + 116));
	}

	internal unsafe static AFX_MSGMAP* eom(CInterseccionDlg* b)
	{
		return eon();
	}

	internal unsafe static void eos(CInterseccionDlg* b)
	{
		Mfc.EndDialog((CDialog*)b, 1026);
	}

	internal unsafe static CRuntimeClass* eov()
	{
		return Mfc.CDialog_GetThisClass();
	}

	internal unsafe static void epa(CPasarTaludesLimites* b, CDataExchange* pDX)
	{
	}

	internal unsafe static AFX_MSGMAP* epb(CPasarTaludesLimites* b)
	{
		return epc();
	}

	internal unsafe static void eph(CPegarPKDlg* b)
	{
		Mfc.CDialog_Destruct((CDialog*)b);
	}

	internal unsafe static void epi(CPegarPKDlg* b, CDataExchange* pDX)
	{
		DDX_Check(pDX, 14033, (int*)((byte*)b + 116));
		CPegarPKDlg* ptr = (CPegarPKDlg*)((byte*)b + 120);
		DDX_Text(pDX, 13000, (double*)ptr);
		DDV_MinMaxDouble(pDX, (double*)ptr, -1E+07, 1E+07);
		CPegarPKDlg* ptr2 = (CPegarPKDlg*)((byte*)b + 128);
		DDX_Text(pDX, 13001, (double*)ptr2);
		DDV_MinMaxDouble(pDX, (double*)ptr2, 0.001, 1E+07);
		CPegarPKDlg* ptr3 = (CPegarPKDlg*)((byte*)b + 136);
		DDX_Text(pDX, 13002, (double*)ptr3);
		DDV_MinMaxDouble(pDX, (double*)ptr3, -1000000.0, 1000000.0);
		DDX_Check(pDX, 14034, (int*)((byte*)b + 144));
	}

	internal unsafe static AFX_MSGMAP* epj(CPegarPKDlg* b)
	{
		return epk();
	}

	internal unsafe static int epl(CPegarPKDlg* b)
	{
		Mfc.CDialog_OnInitDialog((CDialog*)b);
		CWnd* b2 = Mfc.GetDlgItem((CWnd*)b, 15141);
		Mfc.EnableWindow(b2, 0);
		CWnd* b3 = Mfc.GetDlgItem((CWnd*)b, 13001);
		Mfc.EnableWindow(b3, 0);
		return 1;
	}

	internal unsafe static void epm(CPegarPKDlg* b)
	{
		CWnd* b2 = Mfc.GetDlgItem((CWnd*)b, 14033);
		int num = *(int*)((byte*)b2 + 32);
		num = ((SendMessageW(num, 240U, 0U, 0) != 0) ? 1 : 0);
		bool flag = (byte)num != 0;
		CWnd* b3 = Mfc.GetDlgItem((CWnd*)b, 15141);
		Mfc.EnableWindow(b3, flag ? 1 : 0);
		CWnd* b4 = Mfc.GetDlgItem((CWnd*)b, 13001);
		Mfc.EnableWindow(b4, flag ? 1 : 0);
	}

	internal unsafe static void epp(CPegarVerticesDlg* b)
	{
		Mfc.CDialog_Destruct((CDialog*)b);
	}

	internal unsafe static void epq(CPegarVerticesDlg* b, CDataExchange* pDX)
	{
		CPegarVerticesDlg* ptr = (CPegarVerticesDlg*)((byte*)b + 120);
		DDX_Text(pDX, 13000, (double*)ptr);
		DDV_MinMaxDouble(pDX, (double*)ptr, -1E+07, 1E+07);
		CPegarVerticesDlg* ptr2 = (CPegarVerticesDlg*)((byte*)b + 128);
		DDX_Text(pDX, 13001, (double*)ptr2);
		DDV_MinMaxDouble(pDX, (double*)ptr2, -1E+07, 1E+07);
	}

	internal unsafe static AFX_MSGMAP* epr(CPegarVerticesDlg* b)
	{
		return eps();
	}

	internal unsafe static int ept(CPegarVerticesDlg* b)
	{
		Mfc.CDialog_OnInitDialog((CDialog*)b);
		CWnd* b2 = Mfc.GetDlgItem((CWnd*)b, 15013);
		SendMessageW(*(int*)((byte*)b2 + 32), 241U, 1U, 0);
		bool flag = *((byte*)b + 137) != 0;
		if (flag)
		{
			CWnd* b3 = Mfc.GetDlgItem((CWnd*)b, 15013);
			Mfc.EnableWindow(b3, 0);
			CWnd* b4 = Mfc.GetDlgItem((CWnd*)b, 15015);
			Mfc.EnableWindow(b4, 0);
		}
		return 1;
	}

	internal unsafe static void epu(CPegarVerticesDlg* b)
	{
		CWnd* b2 = Mfc.GetDlgItem((CWnd*)b, 15013);
		int num = *(int*)((byte*)b2 + 32);
		num = ((SendMessageW(num, 240U, 0U, 0) != 0) ? 1 : 0);
		int num3 = num;
		*((sbyte*)b + 136) = (sbyte)num3;
		Mfc.CDialog_OnOK((CDialog*)b);
	}

	internal unsafe static void epz(CPegarVerticesPKsDlg* b, CDataExchange* pDX)
	{
		DDX_Control(pDX, 14038, (CWnd*)((byte*)b + 116));
		DDX_Control(pDX, 14037, (CWnd*)((byte*)b + 200));
		CPegarVerticesPKsDlg* ptr = (CPegarVerticesPKsDlg*)((byte*)b + 288);
		DDX_Text(pDX, 13002, (double*)ptr);
		DDV_MinMaxDouble(pDX, (double*)ptr, 0.001, 1E+07);
		CPegarVerticesPKsDlg* ptr2 = (CPegarVerticesPKsDlg*)((byte*)b + 296);
		DDX_Text(pDX, 13003, (double*)ptr2);
		DDV_MinMaxDouble(pDX, (double*)ptr2, 0.001, 1E+07);
		CPegarVerticesPKsDlg* ptr3 = (CPegarVerticesPKsDlg*)((byte*)b + 304);
		DDX_Text(pDX, 13004, (double*)ptr3);
		DDV_MinMaxDouble(pDX, (double*)ptr3, -400.0, 400.0);
	}

	internal unsafe static AFX_MSGMAP* eqa(CPegarVerticesPKsDlg* b)
	{
		return eqb();
	}

	internal unsafe static void eql(CPreferenciasDlg* b, CDataExchange* pDX)
	{
		DDX_Control(pDX, 15037, (CWnd*)((byte*)b + 116));
		DDX_Control(pDX, 15033, (CWnd*)((byte*)b + 204));
		DDX_Control(pDX, 15031, (CWnd*)((byte*)b + 292));
		CPreferenciasDlg* ptr = (CPreferenciasDlg*)((byte*)b + 380);
		DDX_Text(pDX, 13004, (int*)ptr);
		DDV_MinMaxInt(pDX, *(int*)ptr, 1, 100);
		CPreferenciasDlg* ptr2 = (CPreferenciasDlg*)((byte*)b + 384);
		DDX_Text(pDX, 13005, (int*)ptr2);
		DDV_MinMaxInt(pDX, *(int*)ptr2, 1, 100);
		CPreferenciasDlg* ptr3 = (CPreferenciasDlg*)((byte*)b + 392);
		DDX_Text(pDX, 13000, (double*)ptr3);
		DDV_MinMaxDouble(pDX, (double*)ptr3, 0.01, 50.0);
		CPreferenciasDlg* ptr4 = (CPreferenciasDlg*)((byte*)b + 400);
		DDX_Text(pDX, 13002, (int*)ptr4);
		DDV_MinMaxInt(pDX, *(int*)ptr4, 0, 256);
		CPreferenciasDlg* ptr5 = (CPreferenciasDlg*)((byte*)b + 404);
		DDX_Text(pDX, 13001, (int*)ptr5);
		DDV_MinMaxInt(pDX, *(int*)ptr5, 0, 256);
		CPreferenciasDlg* ptr6 = (CPreferenciasDlg*)((byte*)b + 408);
		DDX_Text(pDX, 13003, (int*)ptr6);
		DDV_MinMaxInt(pDX, *(int*)ptr6, 0, 256);
		CPreferenciasDlg* ptr7 = (CPreferenciasDlg*)((byte*)b + 416);
		DDX_Text(pDX, 13006, (double*)ptr7);
		DDV_MinMaxDouble(pDX, (double*)ptr7, 0.01, 100.0);
	}

	internal unsafe static AFX_MSGMAP* eqm(CPreferenciasDlg* b)
	{
		return eqn();
	}

	internal unsafe static void era(CPreguntarOrigenDlg* b)
	{
		Mfc.CDialog_Destruct((CDialog*)b);
	}

	internal unsafe static void erb(CPreguntarOrigenDlg* b, CDataExchange* pDX)
	{
		CPreguntarOrigenDlg* ptr = (CPreguntarOrigenDlg*)((byte*)b + 120);
		DDX_Text(pDX, 13000, (double*)ptr);
		DDV_MinMaxDouble(pDX, (double*)ptr, -1E+07, 1E+07);
		CPreguntarOrigenDlg* ptr2 = (CPreguntarOrigenDlg*)((byte*)b + 128);
		DDX_Text(pDX, 13001, (double*)ptr2);
		DDV_MinMaxDouble(pDX, (double*)ptr2, -1E+07, 1E+07);
	}

	internal unsafe static AFX_MSGMAP* erc(CPreguntarOrigenDlg* b)
	{
		return erd();
	}

	internal unsafe static void erg(CProlongarDlg* b)
	{
		Mfc.CDialog_Destruct((CDialog*)b);
	}

	internal unsafe static void erh(CProlongarDlg* b, CDataExchange* pDX)
	{
		CProlongarDlg* ptr = (CProlongarDlg*)((byte*)b + 120);
		DDX_Text(pDX, 1002, (double*)ptr);
		DDV_MinMaxDouble(pDX, (double*)ptr, 0.0, 1000000.0);
	}

	internal unsafe static AFX_MSGMAP* eri(CProlongarDlg* b)
	{
		return erj();
	}

	internal unsafe static void ern(CProlongarDlg* b)
	{
		CWnd* b2 = Mfc.GetDlgItem((CWnd*)b, 12536);
		Mfc.EnableWindow(b2, 0);
		CWnd* b3 = Mfc.GetDlgItem((CWnd*)b, 15138);
		Mfc.EnableWindow(b3, 0);
	}

	internal unsafe static void ero(CProlongarDlg* b)
	{
		CWnd* b2 = Mfc.GetDlgItem((CWnd*)b, 12536);
		Mfc.EnableWindow(b2, 1);
		CWnd* b3 = Mfc.GetDlgItem((CWnd*)b, 15138);
		Mfc.EnableWindow(b3, 1);
	}

	internal unsafe static void ert(CProyectarTransversalesDlg* b, CDataExchange* pDX)
	{
		DDX_Control(pDX, 15226, (CWnd*)((byte*)b + 116));
		CProyectarTransversalesDlg* ptr = (CProyectarTransversalesDlg*)((byte*)b + 200);
		DDX_Text(pDX, 15319, (double*)ptr);
		DDV_MinMaxDouble(pDX, (double*)ptr, -1E+07, 1E+07);
	}

	internal unsafe static AFX_MSGMAP* eru(CProyectarTransversalesDlg* b)
	{
		return erv();
	}

	internal unsafe static void erz(CProyectarTransversalesDlg* b)
	{
		Mfc.EndDialog((CDialog*)b, 1026);
	}

	internal unsafe static void esc(CQuePerfil* b, CDataExchange* pDX)
	{
		DDX_Control(pDX, 15249, (CWnd*)((byte*)b + 116));
	}

	internal unsafe static AFX_MSGMAP* esd(CQuePerfil* b)
	{
		return ese();
	}

	internal unsafe static void esj(CRecortarDlg* b)
	{
		Mfc.CDialog_Destruct((CDialog*)b);
	}

	internal unsafe static void esk(CRecortarDlg* b, CDataExchange* pDX)
	{
		CRecortarDlg* ptr = (CRecortarDlg*)((byte*)b + 120);
		DDX_Text(pDX, 1002, (double*)ptr);
		DDV_MinMaxDouble(pDX, (double*)ptr, 0.0, 1000000.0);
	}

	internal unsafe static AFX_MSGMAP* esl(CRecortarDlg* b)
	{
		return esm();
	}

	internal unsafe static AFX_MSGMAP* esu(CTamScrollBar* b)
	{
		return esv();
	}

	internal unsafe static CPoint* esw(CPoint* b)
	{
		return b;
	}

	internal unsafe static int esx(CWnd* b, uint message, uint wParam, int lParam)
	{
		return SendMessageW(*(int*)((byte*)b + 32), message, wParam, lParam);
	}

	internal unsafe static Control esy(CWinFormsControlSite* b)
	{
		IntPtr s = new IntPtr(*(int*)((byte*)b + 240));
		GCHandle gchandle = (GCHandle)s;
		CWinFormsEventsHelper cwinFormsEventsHelper = (CWinFormsEventsHelper)gchandle.Target;
		Control control = cwinFormsEventsHelper.m_pControl;
		IntPtr s2 = new IntPtr(*(int*)((byte*)b + 240));
		GCHandle gchandle2 = (GCHandle)s2;
		bool flag2 = gchandle2.Target == null || control == null;
		if (flag2)
		{
			AfxThrowInvalidArgException();
		}
		return control;
	}

	internal unsafe static void esz(CControlCreationInfoEx* b)
	{
		GCHandle gchandle = (GCHandle)(IntPtr)(*(int*)((byte*)b + 4));
		gchandle.Free();
		*(int*)((byte*)b + 4) = 0;
	}

	internal unsafe static void etc(gt* b)
	{
		Mfc.CWnd_Destruct((CWnd*)b);
	}

	internal unsafe static void ete(CTipoTaludesDlg* b, CDataExchange* pDX)
	{
		DDX_Control(pDX, 15226, (CWnd*)((byte*)b + 116));
		eud(pDX, 25311, (gt*)((byte*)b + 208));
	}

	internal unsafe static AFX_MSGMAP* etf(CTipoTaludesDlg* b)
	{
		return etg();
	}

	internal unsafe static void eti(CTipoTaludesDlg* b)
	{
		int num = *(int*)((byte*)b + 292);
		gob(num, (_STPTALUD**)((byte*)b + 304));
		etm(b);
		Mfc.CDialog_OnOK((CDialog*)b);
	}

	internal unsafe static void etj(CTipoTaludesDlg* b)
	{
		int num = *(int*)((byte*)b + 292);
		gob(num, (_STPTALUD**)((byte*)b + 304));
		etm(b);
		Mfc.CDialog_OnCancel((CDialog*)b);
	}

	internal unsafe static void etk(CTipoTaludesDlg* b)
	{
		bool flag = *((byte*)b + 308) == 0;
		if (flag)
		{
			etm(b);
			Taludes(b).Activo = TipoTalud(b);
			etl(b, 0);
		}
	}

	internal unsafe static void etq(CTipoTaludesDlg* b)
	{
		CWinFormsControlSite* ptr = (CWinFormsControlSite*)(*(int*)((byte*)b + 288));
		Control control = null;
		bool flag = ptr != null;
		if (flag)
		{
			control = esy(ptr);
		}
		bool flag2 = ((TableTaludes)control).Activo != null;
		if (flag2)
		{
			etm(b);
			CTipoTaludesDlg* ptr2 = (CTipoTaludesDlg*)((byte*)b + 304);
			gob(*(int*)((byte*)b + 292), (_STPTALUD**)ptr2);
			CWinFormsControlSite* ptr5 = (CWinFormsControlSite*)(*(int*)((byte*)b + 288));
			TableTaludes tableTaludes = null;
			bool flag3 = ptr5 != null;
			if (flag3)
			{
				tableTaludes = (TableTaludes)esy(ptr5);
			}
			_STPTALUD* ptr6 = gpo(*(int*)((byte*)b + 292), tableTaludes.Activo, 0, 0, false, -1);
			*(int*)ptr2 = (int)ptr6;
			int num;
			num = ((ptr6 != null) ? 1 : 0);
			int num2 = num;
			CWnd* b2 = Mfc.GetDlgItem((CWnd*)b, 12539);
			Mfc.EnableWindow(b2, num2);
		}
	}

	internal unsafe static void ets(CTipoTaludesDlg* b)
	{
		CWinFormsControlSite* ptr = (CWinFormsControlSite*)(*(int*)((byte*)b + 288));
		Control control = null;
		bool flag = ptr != null;
		if (flag)
		{
			control = esy(ptr);
		}
		int num;
		if (((TableTaludes)control).dataGridView1.CurrentCell == null)
		{
			num = 0;
		}
		else
		{
			CWinFormsControlSite* ptr2 = (CWinFormsControlSite*)(*(int*)((byte*)b + 288));
			control = null;
			bool flag2 = ptr2 != null;
			if (flag2)
			{
				control = esy(ptr2);
			}
			num = ((TableTaludes)control).dataGridView1.CurrentCell.RowIndex;
		}
		int num2 = num;
		int num3 = 0;
		CWinFormsControlSite* ptr3 = (CWinFormsControlSite*)(*(int*)((byte*)b + 288));
		control = null;
		bool flag3 = ptr3 != null;
		if (flag3)
		{
			control = esy(ptr3);
		}
		_STPTALUDGRID* i = (_STPTALUDGRID*)(*(int*)((byte*)((TableTaludes)control).Activo + 280));
		while (i != null && num3 != num2)
		{
			i = (_STPTALUDGRID*)(*(int*)((byte*)i + 56));
			num3++;
		}
		byte b2 = (byte)((i != null) ? 1 : 0);
		CWinFormsControlSite* ptr4 = (CWinFormsControlSite*)(*(int*)((byte*)b + 288));
		control = null;
		bool flag7 = ptr4 != null;
		if (flag7)
		{
			control = esy(ptr4);
		}
		goe(*(int*)((byte*)b + 292), (_STPTALUDGRID**)((byte*)((TableTaludes)control).Activo + 280), i, b2 != 0, 0, 0, false, 0);
		etl(b, num3);
	}

	internal unsafe static void ett(CTipoTaludesDlg* b)
	{
		CWinFormsControlSite* ptr = (CWinFormsControlSite*)(*(int*)((byte*)b + 288));
		TableTaludes tableTaludes = null;
		bool flag = ptr != null;
		if (flag)
		{
			tableTaludes = (TableTaludes)esy(ptr);
		}
		goe(*(int*)((byte*)b + 292), (_STPTALUDGRID**)((byte*)tableTaludes.Activo + 280), null, false, 0, 0, false, 0);
		CWinFormsControlSite* ptr2 = (CWinFormsControlSite*)(*(int*)((byte*)b + 288));
		tableTaludes = null;
		bool flag2 = ptr2 != null;
		if (flag2)
		{
			tableTaludes = (TableTaludes)esy(ptr2);
		}
		etl(b, goc(*(int*)((byte*)b + 292), (_STPTALUDGRID*)(*(int*)((byte*)tableTaludes.Activo + 280))) - 1);
	}

	internal unsafe static void etu(CTipoTaludesDlg* b)
	{
		CWinFormsControlSite* ptr = (CWinFormsControlSite*)(*(int*)((byte*)b + 288));
		Control control = null;
		bool flag = ptr != null;
		if (flag)
		{
			control = esy(ptr);
		}
		bool flag2 = ((TableTaludes)control).dataGridView1.CurrentCell != null;
		if (flag2)
		{
			CWinFormsControlSite* ptr2 = (CWinFormsControlSite*)(*(int*)((byte*)b + 288));
			control = null;
			bool flag3 = ptr2 != null;
			if (flag3)
			{
				control = esy(ptr2);
			}
			int rowIndex = ((TableTaludes)control).dataGridView1.CurrentCell.RowIndex;
			bool flag4 = rowIndex >= 0;
			if (flag4)
			{
				int num = 0;
				CWinFormsControlSite* ptr3 = (CWinFormsControlSite*)(*(int*)((byte*)b + 288));
				control = null;
				bool flag5 = ptr3 != null;
				if (flag5)
				{
					control = esy(ptr3);
				}
				_STPTALUDGRID* i = (_STPTALUDGRID*)(*(int*)((byte*)((TableTaludes)control).Activo + 280));
				bool flag6 = i != null;
				if (flag6)
				{
					while (num != rowIndex)
					{
						i = (_STPTALUDGRID*)(*(int*)((byte*)i + 56));
						num++;
						bool flag7 = i == null;
						if (flag7)
						{
							break;
						}
					}
				}
				bool flag8 = *(int*)((byte*)i + 56) == 0 && num != 0;
				if (flag8)
				{
					num--;
				}
				CWinFormsControlSite* ptr4 = (CWinFormsControlSite*)(*(int*)((byte*)b + 288));
				control = null;
				bool flag9 = ptr4 != null;
				if (flag9)
				{
					control = esy(ptr4);
				}
				gof(*(int*)((byte*)b + 292), (_STPTALUDGRID**)((byte*)((TableTaludes)control).Activo + 280), i);
				etl(b, num);
			}
		}
	}

	internal unsafe static void ety(CTipoTaludesDlg* b)
	{
		int num = *(int*)((byte*)b + 292);
		CTipoTaludesDlg* ptr = (CTipoTaludesDlg*)((byte*)b + 304);
		gob(num, (_STPTALUD**)ptr);
		CWinFormsControlSite* ptr4 = (CWinFormsControlSite*)(*(int*)((byte*)b + 288));
		Control control = null;
		bool flag = ptr4 != null;
		if (flag)
		{
			control = esy(ptr4);
		}
		_STPTALUD* ptr5 = gpo(*(int*)((byte*)b + 292), ((TableTaludes)control).Activo, 0, 0, false, -1);
		*(int*)ptr = (int)ptr5;
		int num2;
		num2 = ((ptr5 != null) ? 1 : 0);
		int num3 = num2;
		CWnd* b2 = Mfc.GetDlgItem((CWnd*)b, 12539);
		Mfc.EnableWindow(b2, num3);
	}

	internal unsafe static void etz(CTipoTaludesDlg* b)
	{
		CWinFormsControlSite* ptr = (CWinFormsControlSite*)(*(int*)((byte*)b + 288));
		Control control = null;
		bool flag = ptr != null;
		if (flag)
		{
			control = esy(ptr);
		}
		int num;
		if (((TableTaludes)control).dataGridView1.CurrentCell == null)
		{
			num = -1;
		}
		else
		{
			CWinFormsControlSite* ptr2 = (CWinFormsControlSite*)(*(int*)((byte*)b + 288));
			control = null;
			bool flag2 = ptr2 != null;
			if (flag2)
			{
				control = esy(ptr2);
			}
			num = ((TableTaludes)control).dataGridView1.CurrentCell.RowIndex;
		}
		int num2 = num;
		CWinFormsControlSite* ptr3 = (CWinFormsControlSite*)(*(int*)((byte*)b + 288));
		control = null;
		bool flag3 = ptr3 != null;
		if (flag3)
		{
			control = esy(ptr3);
		}
		int num3;
		if (((TableTaludes)control).dataGridView1.CurrentCell == null)
		{
			num3 = -1;
		}
		else
		{
			CWinFormsControlSite* ptr4 = (CWinFormsControlSite*)(*(int*)((byte*)b + 288));
			control = null;
			bool flag4 = ptr4 != null;
			if (flag4)
			{
				control = esy(ptr4);
			}
			num3 = ((TableTaludes)control).dataGridView1.CurrentCell.ColumnIndex;
		}
		int num4 = num3;
		bool flag5 = num2 >= 0 && num4 >= 0;
		if (flag5)
		{
			CWinFormsControlSite* ptr5 = (CWinFormsControlSite*)(*(int*)((byte*)b + 288));
			control = null;
			bool flag6 = ptr5 != null;
			if (flag6)
			{
				control = esy(ptr5);
			}
			_STPTALUDGRID* i = (_STPTALUDGRID*)(*(int*)((byte*)((TableTaludes)control).Activo + 280));
			bool flag7 = i != null;
			if (flag7)
			{
				do
				{
					bool flag8 = num4 < 2;
					if (flag8)
					{
						*(double*)((byte*)i + 8) = *(double*)((byte*)i + 32);
						*(double*)((byte*)i + 24) = *(double*)((byte*)i + 48);
					}
					else
					{
						*(double*)((byte*)i + 32) = *(double*)((byte*)i + 8);
						*(double*)((byte*)i + 48) = *(double*)((byte*)i + 24);
					}
					i = (_STPTALUDGRID*)(*(int*)((byte*)i + 56));
				}
				while (i != null);
			}
			etl(b, num2);
		}
	}

	internal unsafe static TableTaludes euc(gt* b)
	{
		CWinFormsControlSite* ptr = (CWinFormsControlSite*)(*(int*)((byte*)b + 80));
		Control control = null;
		bool flag = ptr != null;
		if (flag)
		{
			control = esy(ptr);
		}
		return (TableTaludes)control;
	}

	internal unsafe static void eud(CDataExchange* pDX, int nIDC, gt* control)
	{
		bool flag = *(int*)((byte*)control + 32) == 0 && Mfc.GetControlUnknown((CWnd*)control) == null && eug(control, 0U, nIDC, *(int*)((byte*)pDX + 4)) == 0;
		if (flag)
		{
			AfxThrowNotSupportedException();
		}
	}

	internal unsafe static HWND__* euh(gt* b)
	{
		CWinFormsControlSite* ptr = (CWinFormsControlSite*)(*(int*)((byte*)b + 80));
		Control control = null;
		bool flag = ptr != null;
		if (flag)
		{
			control = esy(ptr);
		}
		return (HWND__*)control.Handle.ToPointer();
	}

	internal unsafe static void eul(CTRNImportarPolilineas3D* b, CDataExchange* pDX)
	{
		DDX_Control(pDX, 1017, (CWnd*)((byte*)b + 116));
	}

	internal unsafe static AFX_MSGMAP* eum(CTRNImportarPolilineas3D* b)
	{
		return eun();
	}

	internal unsafe static void evd(CValorIncrementoDlg* b)
	{
		Mfc.CDialog_Destruct((CDialog*)b);
	}

	internal unsafe static void eve(CValorIncrementoDlg* b, CDataExchange* pDX)
	{
		CValorIncrementoDlg* ptr = (CValorIncrementoDlg*)((byte*)b + 120);
		DDX_Text(pDX, 14011, (double*)ptr);
		DDV_MinMaxDouble(pDX, (double*)ptr, 0.001, 1E+07);
		CValorIncrementoDlg* ptr2 = (CValorIncrementoDlg*)((byte*)b + 128);
		DDX_Text(pDX, 13000, (double*)ptr2);
		DDV_MinMaxDouble(pDX, (double*)ptr2, 0.0, 1E+07);
		CValorIncrementoDlg* ptr3 = (CValorIncrementoDlg*)((byte*)b + 136);
		DDX_Text(pDX, 13001, (double*)ptr3);
		DDV_MinMaxDouble(pDX, (double*)ptr3, 0.001, 1E+07);
	}

	internal unsafe static AFX_MSGMAP* evf(CValorIncrementoDlg* b)
	{
		return evg();
	}

	internal unsafe static int evh(CValorIncrementoDlg* b)
	{
		Mfc.CDialog_OnInitDialog((CDialog*)b);
		return 1;
	}

	internal unsafe static void evl(CVerVolumenDlg* b, CDataExchange* pDX)
	{
		DDX_Control(pDX, 15025, (CWnd*)((byte*)b + 116));
	}

	internal unsafe static AFX_MSGMAP* evm(CVerVolumenDlg* b)
	{
		return evn();
	}

	internal unsafe static void evq(CVerVolumenDlg* b)
	{
		Mfc.CDialog_OnOK((CDialog*)b);
	}

	internal unsafe static void evr(CVerVolumenDlg* b)
	{
		Mfc.CDialog_OnCancel((CDialog*)b);
	}

	internal unsafe static void evw(CVerVolumenDlg* b)
	{
		bool flag = *(int*)((byte*)b + 224) > 1;
		if (flag)
		{
			*(int*)((byte*)b + 224) = 1;
			evv(b, 1, 0);
		}
	}

	internal unsafe static void evx(CVerVolumenDlg* b)
	{
		int num = *(int*)((byte*)b + 224);
		bool flag = num > 1;
		if (flag)
		{
			int num2 = num - 1;
			*(int*)((byte*)b + 224) = num2;
			evv(b, num2, 0);
		}
	}

	internal unsafe static void ewj(CVolumenEstadisticasDlg* b)
	{
		Mfc.CDialog_Destruct((CDialog*)b);
	}

	internal unsafe static void ewm(CAcercaDe* b)
	{
		Mfc.CDialog_Destruct((CDialog*)b);
	}

	internal unsafe static CRuntimeClass* ewn()
	{
		return Mfc.CPropertySheet_GetThisClass();
	}
}
