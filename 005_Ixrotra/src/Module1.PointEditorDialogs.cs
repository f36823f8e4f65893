/*
 * Holds the data-exchange, message-map and event handlers for a set of MFC dialogs and property
 * pages, written as static functions that reach each object's members through fixed byte offsets
 * from its pointer. Each data-exchange function pairs a DDX call with a DDV range or length check
 * on the same member, so the bounds written there are the only values a user can commit. The
 * CBorrarAreaDlg handlers share a few flag and mode fields and keep its radio buttons and enabled
 * controls matched to them. CProtocoloDlg stores two combo selections when it closes and reapplies
 * them in OnInitDialog, and ngu trims trailing points from a contour's point list when they match
 * its first point.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Removes nodes from the tail of a contour's point list while they coincide with the first
	/// node, with X (offset 0) and Y (offset 8) each within 0.001. The tail is the node odp returns
	/// for the first node and the dialog member at offset 976. The byte at offset 257 of the
	/// contour marks it as already trimmed. When it is set, the list is left alone, so repeated
	/// calls do no further work. The function returns true on every path.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ngu(CAcotarManualmente* dialog, _CONTORNOS* contour)
	{
		bool result;
		// Already-trimmed contours skip the walk entirely.
		if (*(byte*)((byte*)contour + 257) != 0)
		{
			result = true;
		}
		else
		{
			_PUNTOS* firstPoint = (_PUNTOS*)*(int*)((byte*)contour + 260);
			// odp is given the first node and supplies the node that is compared and removed
			// first.
			_PUNTOS* lastPoint = odp((CMDTVar*)((byte*)dialog + 976), firstPoint);
			// Both bounds are strict, so a gap of exactly 0.001 keeps the node. Example: first
			// (10.0, 5.0) and last (10.0004, 4.9995) differ by 0.0004 and 0.0005, so the last node
			// is freed and the walk moves on. A last node at (10.002, 5.0) stops the loop at once.
			while (firstPoint != lastPoint && *(double*)firstPoint + 0.001 > *(double*)lastPoint && *(double*)firstPoint - 0.001 < *(double*)lastPoint && *(double*)((byte*)firstPoint + 8) + 0.001 > *(double*)((byte*)lastPoint + 8) && *(double*)((byte*)firstPoint + 8) - 0.001 < *(double*)((byte*)lastPoint + 8))
			{
				*(sbyte*)((byte*)contour + 257) = 1;
				// The flag is set only when at least one node is actually removed, and the contour
				// is never trimmed again after that.
				_PUNTOS* removed = lastPoint;
				// The pointer to the next node is read from offset 36 before the node is freed,
				// because the freed memory must not be read afterwards.
				lastPoint = (_PUNTOS*)*(int*)((byte*)lastPoint + 36);
				// After the free, the node that was reached gets zero at offset 32, so it no
				// longer refers to the released node.
				free((void*)removed);
				*(int*)((byte*)lastPoint + 32) = 0;
				// Once every other node has been removed, only the first node is left and the walk
				// stops.
				if (firstPoint == lastPoint)
				{
					break;
				}
			}
			result = true;
		}
		return result;
	}
	
	/// <summary>
	/// Reports whether the global ConservarFocus is set, returning 1 if it is nonzero and 0
	/// otherwise. The dialog, paso and vengo arguments are not read.
	/// </summary>
	internal static unsafe int ngf(CAcotarManualmente* dialog, uint paso, int vengo)
	{
		int num;
		if (Module1.ConservarFocus != 0)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num;
	}
	
	/// <summary>
	/// Data exchange for CEditorConfigurarReplantear3. Each DDV call directly follows the DDX for
	/// the same member, so a failed check is reported against that control. The int at 136 must be
	/// 4..80. The doubles at 144..168 must each be 0.1..100. The int at 176 must be 1..10000. The
	/// string members at 180..204 allow at most 254 characters, and those at 208..216 allow 255.
	/// </summary>
	internal static unsafe void mqs(CEditorConfigurarReplantear3* dialog, CDataExchange* pDX)
	{
		Module1.DDX_Text(pDX, 9148, (int*)((byte*)dialog + 136));
		// DDV_MinMaxInt receives the value itself, while the double checks below receive the
		// member's address.
		Module1.DDV_MinMaxInt(pDX, *(int*)((byte*)dialog + 136), 4, 80);
		Module1.DDX_Text(pDX, 9065, (double*)((byte*)dialog + 144));
		Module1.DDV_MinMaxDouble(pDX, (double*)((byte*)dialog + 144), 0.1, 100.0);
		Module1.DDX_Text(pDX, 9064, (double*)((byte*)dialog + 152));
		Module1.DDV_MinMaxDouble(pDX, (double*)((byte*)dialog + 152), 0.1, 100.0);
		Module1.DDX_Text(pDX, 9063, (double*)((byte*)dialog + 160));
		Module1.DDV_MinMaxDouble(pDX, (double*)((byte*)dialog + 160), 0.1, 100.0);
		Module1.DDX_Text(pDX, 9153, (double*)((byte*)dialog + 168));
		Module1.DDV_MinMaxDouble(pDX, (double*)((byte*)dialog + 168), 0.1, 100.0);
		Module1.DDX_Text(pDX, 9154, (int*)((byte*)dialog + 176));
		Module1.DDV_MinMaxInt(pDX, *(int*)((byte*)dialog + 176), 1, 10000);
		Module1.DDX_Text(pDX, 9147, (ATL.bo*)((byte*)dialog + 180));
		Module1.DDV_MaxChars(pDX, (ATL.bo*)((byte*)dialog + 180), 254);
		Module1.DDX_Text(pDX, 9053, (ATL.bo*)((byte*)dialog + 184));
		Module1.DDV_MaxChars(pDX, (ATL.bo*)((byte*)dialog + 184), 254);
		Module1.DDX_Text(pDX, 9056, (ATL.bo*)((byte*)dialog + 188));
		Module1.DDV_MaxChars(pDX, (ATL.bo*)((byte*)dialog + 188), 254);
		Module1.DDX_Text(pDX, 9149, (ATL.bo*)((byte*)dialog + 192));
		Module1.DDV_MaxChars(pDX, (ATL.bo*)((byte*)dialog + 192), 254);
		Module1.DDX_Text(pDX, 9150, (ATL.bo*)((byte*)dialog + 196));
		Module1.DDV_MaxChars(pDX, (ATL.bo*)((byte*)dialog + 196), 254);
		Module1.DDX_Text(pDX, 9151, (ATL.bo*)((byte*)dialog + 200));
		Module1.DDV_MaxChars(pDX, (ATL.bo*)((byte*)dialog + 200), 254);
		Module1.DDX_Text(pDX, 9152, (ATL.bo*)((byte*)dialog + 204));
		Module1.DDV_MaxChars(pDX, (ATL.bo*)((byte*)dialog + 204), 254);
		Module1.DDX_Text(pDX, 9156, (ATL.bo*)((byte*)dialog + 208));
		Module1.DDV_MaxChars(pDX, (ATL.bo*)((byte*)dialog + 208), 255);
		Module1.DDX_Text(pDX, 9158, (ATL.bo*)((byte*)dialog + 212));
		Module1.DDV_MaxChars(pDX, (ATL.bo*)((byte*)dialog + 212), 255);
		Module1.DDX_Text(pDX, 9160, (ATL.bo*)((byte*)dialog + 216));
		Module1.DDV_MaxChars(pDX, (ATL.bo*)((byte*)dialog + 216), 255);
	}
	
	/// <summary>
	/// Returns the message map that mqu supplies for this dialog; the dialog argument is not used.
	/// </summary>
	internal static unsafe AFX_MSGMAP* mqt(CEditorConfigurarReplantear3* dialog)
	{
		return Module1.mqu();
	}
	
	/// <summary>
	/// Returns the CPropertyPage runtime class, so MFC type queries on the page resolve to its base
	/// class.
	/// </summary>
	internal static unsafe CRuntimeClass* mrd()
	{
		return Mfc.CPropertyPage_GetThisClass();
	}
	
	/// <summary>
	/// DDX_Control attaches control 8654 to the CWnd member embedded at offset 136, and the
	/// handlers reach the control through that member.
	/// </summary>
	internal static unsafe void mri(CEditorConfigurarReplantear4* dialog, CDataExchange* pDX)
	{
		Module1.DDX_Control(pDX, 8654, (CWnd*)((byte*)dialog + 136));
	}
	
	internal static unsafe AFX_MSGMAP* mrj(CEditorConfigurarReplantear4* dialog)
	{
		return Module1.mrk();
	}
	
	/// <summary>
	/// Binds control 9196 to the CWnd member at offset 116.
	/// </summary>
	internal static unsafe void mrt(CEditorConfigurarXYZ* dialog, CDataExchange* pDX)
	{
		Module1.DDX_Control(pDX, 9196, (CWnd*)((byte*)dialog + 116));
	}
	
	internal static unsafe AFX_MSGMAP* mru(CEditorConfigurarXYZ* dialog)
	{
		return Module1.mrv();
	}
	
	internal static unsafe CRuntimeClass* msd()
	{
		return Mfc.CPropertyPage_GetThisClass();
	}
	
	/// <summary>
	/// Data exchange for CEditorConfReplantear1. The two strings at 136 and 140 are limited to 14
	/// characters. The double at 144 must lie within ±399.9999. The ints at 152 and 156 receive the
	/// zero-based index of the selected button in the radio groups that start at controls 9051 and
	/// 9054.
	/// </summary>
	internal static unsafe void msi(CEditorConfReplantear1* page, CDataExchange* pDX)
	{
		Module1.DDX_Text(pDX, 9042, (ATL.bo*)((byte*)page + 136));
		Module1.DDV_MaxChars(pDX, (ATL.bo*)((byte*)page + 136), 14);
		Module1.DDX_Text(pDX, 9046, (ATL.bo*)((byte*)page + 140));
		Module1.DDV_MaxChars(pDX, (ATL.bo*)((byte*)page + 140), 14);
		Module1.DDX_Text(pDX, 8636, (double*)((byte*)page + 144));
		Module1.DDV_MinMaxDouble(pDX, (double*)((byte*)page + 144), -399.9999, 399.9999);
		Mfc.DDX_Radio(pDX, 9051, (int*)((byte*)page + 152));
		Mfc.DDX_Radio(pDX, 9054, (int*)((byte*)page + 156));
	}
	
	internal static unsafe AFX_MSGMAP* msj(CEditorConfReplantear1* page)
	{
		return Module1.msk();
	}
	
	/// <summary>
	/// Passes OK straight to the CPropertyPage base handler, with no page-specific step before it.
	/// </summary>
	internal static unsafe void msm(CEditorConfReplantear1* page)
	{
		Mfc.CPropertyPage_OnOK((CPropertyPage*)page);
	}
	
	/// <summary>
	/// Runs the CWnd destructor on a CSCom, treating it as a plain window object.
	/// </summary>
	internal static unsafe void mtl(CSCom* control)
	{
		Mfc.CWnd_Destruct((CWnd*)control);
	}
	
	/// <summary>
	/// Binds control 8381 to the CSCom member at offset 116, which mts and mtt operate on.
	/// </summary>
	internal static unsafe void mto(CEditorDatos* dialog, CDataExchange* pDX)
	{
		Module1.DDX_Control(pDX, 8381, (CWnd*)((byte*)dialog + 116));
	}
	
	internal static unsafe AFX_MSGMAP* mtp(CEditorDatos* dialog)
	{
		return Module1.mtq();
	}
	
	/// <summary>
	/// Shutdown step for the CSCom at offset 116. When nkj reports nonzero, the flag at offset 200
	/// chooses between the njy/nki pair and the nka/nkh pair, and both branches end with nkk(0).
	/// When the flag at 208 is set, nkd(0) follows regardless of nkj. The default window procedure
	/// then handles the message.
	/// </summary>
	internal static unsafe void mts(CEditorDatos* dialog)
	{
		if (Module1.nkj((CSCom*)((byte*)dialog + 116)) != 0)
		{
			if (*(byte*)((byte*)dialog + 200) == 0)
			{
				Module1.njy((CSCom*)((byte*)dialog + 116), 0);
				Module1.nki((CSCom*)((byte*)dialog + 116), 0);
				Module1.nkk((CSCom*)((byte*)dialog + 116), 0);
			}
			else
			{
				Module1.nka((CSCom*)((byte*)dialog + 116), 0);
				Module1.nkh((CSCom*)((byte*)dialog + 116), 0);
				Module1.nkk((CSCom*)((byte*)dialog + 116), 0);
			}
		}
		if (*(byte*)((byte*)dialog + 208) != 0)
		{
			Module1.nkd((CSCom*)((byte*)dialog + 116), 0);
		}
		Mfc.Default((CWnd*)dialog);
	}
	
	/// <summary>
	/// Runs the same CSCom sequence as mts, then hands over to the base OnClose instead of Default.
	/// Any change to the steps has to be made in both functions to keep them alike.
	/// </summary>
	internal static unsafe void mtt(CEditorDatos* dialog)
	{
		if (Module1.nkj((CSCom*)((byte*)dialog + 116)) != 0)
		{
			if (*(byte*)((byte*)dialog + 200) == 0)
			{
				Module1.njy((CSCom*)((byte*)dialog + 116), 0);
				Module1.nki((CSCom*)((byte*)dialog + 116), 0);
				Module1.nkk((CSCom*)((byte*)dialog + 116), 0);
			}
			else
			{
				Module1.nka((CSCom*)((byte*)dialog + 116), 0);
				Module1.nkh((CSCom*)((byte*)dialog + 116), 0);
				Module1.nkk((CSCom*)((byte*)dialog + 116), 0);
			}
		}
		if (*(byte*)((byte*)dialog + 208) != 0)
		{
			Module1.nkd((CSCom*)((byte*)dialog + 116), 0);
		}
		Module1.OnClose((CWnd*)dialog);
	}
	
	internal static unsafe void mtu(CEditorDatos* dialog)
	{
		Mfc.CDialog_OnOK((CDialog*)dialog);
	}
	
	/// <summary>
	/// Both float members must be 0.001..100000. DDV_MinMaxFloat gets their addresses, the same way
	/// as the double checks in this file.
	/// </summary>
	internal static unsafe void mua(CEditorDibujarBloquesDlg* dialog, CDataExchange* pDX)
	{
		Module1.DDX_Text(pDX, 9042, (float*)((byte*)dialog + 116));
		Module1.DDV_MinMaxFloat(pDX, (float*)((byte*)dialog + 116), 0.001f, 100000f);
		Module1.DDX_Text(pDX, 9043, (float*)((byte*)dialog + 120));
		Module1.DDV_MinMaxFloat(pDX, (float*)((byte*)dialog + 120), 0.001f, 100000f);
	}
	
	internal static unsafe AFX_MSGMAP* mub(CEditorDibujarBloquesDlg* dialog)
	{
		return Module1.muc();
	}
	
	internal static unsafe void muk(CEditorDibujarPPuntos* dialog, CDataExchange* pDX)
	{
		Module1.DDX_Control(pDX, 9196, (CWnd*)((byte*)dialog + 116));
	}
	
	internal static unsafe AFX_MSGMAP* mul(CEditorDibujarPPuntos* dialog)
	{
		return Module1.mum();
	}
	
	/// <summary>
	/// The double at 120 must be 0.001..1000000. Controls 9196 and 9197 are bound to members at
	/// offsets 128 and 220, which are 92 bytes apart.
	/// </summary>
	internal static unsafe void mut(CEditorDibujarPuntosDlg* dialog, CDataExchange* pDX)
	{
		Module1.DDX_Text(pDX, 9044, (double*)((byte*)dialog + 120));
		Module1.DDV_MinMaxDouble(pDX, (double*)((byte*)dialog + 120), 0.001, 1000000.0);
		Module1.DDX_Control(pDX, 9196, (CWnd*)((byte*)dialog + 128));
		Module1.DDX_Control(pDX, 9197, (CWnd*)((byte*)dialog + 220));
	}
	
	internal static unsafe AFX_MSGMAP* muu(CEditorDibujarPuntosDlg* dialog)
	{
		return Module1.muv();
	}
	
	/// <summary>
	/// Destroys the dialog through the CDialog destructor; this type has no members of its own to
	/// release here.
	/// </summary>
	internal static unsafe void mvq(CEditorFicherosCasio* dialog)
	{
		Mfc.CDialog_Destruct((CDialog*)dialog);
	}
	
	/// <summary>
	/// No controls or members take part in data exchange, so UpdateData moves no values for this
	/// dialog.
	/// </summary>
	internal static unsafe void mvr(CEditorFicherosCasio* dialog, CDataExchange* pDX)
	{
	}
	
	internal static unsafe AFX_MSGMAP* mvs(CEditorFicherosCasio* dialog)
	{
		return Module1.mvt();
	}
	
	internal static unsafe void mwe(CEditorImportarDibujoDlg* dialog, CDataExchange* pDX)
	{
	}
	
	internal static unsafe AFX_MSGMAP* mwf(CEditorImportarDibujoDlg* dialog)
	{
		return Module1.mwg();
	}
	
	/// <summary>
	/// Destroys the dialog through the CDialog destructor, in the same way as mvq.
	/// </summary>
	internal static unsafe void mwl(CEditorImportarExportarASCII* dialog)
	{
		Mfc.CDialog_Destruct((CDialog*)dialog);
	}
	
	internal static unsafe void mwm(CEditorImportarExportarASCII* dialog, CDataExchange* pDX)
	{
	}
	
	internal static unsafe AFX_MSGMAP* mwn(CEditorImportarExportarASCII* dialog)
	{
		return Module1.mwo();
	}
	
	/// <summary>
	/// Accepts an exception object and does nothing with it.
	/// </summary>
	internal static unsafe void mxa(CException* exception)
	{
	}
	
	internal static unsafe void mxf(CEditorImportarExportarDlg* dialog, CDataExchange* pDX)
	{
		Module1.DDX_Control(pDX, 8955, (CWnd*)((byte*)dialog + 124));
	}
	
	internal static unsafe AFX_MSGMAP* mxg(CEditorImportarExportarDlg* dialog)
	{
		return Module1.mxh();
	}
	
	/// <summary>
	/// Releases the list of _CAMPO nodes whose head is at offset 1416, reading each node's link at
	/// offset 160. The head is advanced before the node is freed, so it never points at released
	/// memory, and it is null when the loop ends. The block at offset 1420 is freed only if that
	/// pointer is nonzero. The function returns the constant 5100 on every call.
	/// </summary>
	internal static unsafe short myo(CEditorImportarExportarDlg* dialog)
	{
		_CAMPO* field;
		while ((field = (_CAMPO*)*(int*)((byte*)dialog + 1416)) != null)
		{
			*(int*)((byte*)dialog + 1416) = *(int*)((byte*)field + 160);
			free((void*)field);
		}
		if (*(int*)((byte*)dialog + 1420) != 0)
		{
			free((void*)*(int*)((byte*)dialog + 1420));
		}
		return 5100;
	}
	
	/// <summary>
	/// Binds controls 9146, 9145 and 9141 to CWnd members at offsets 116, 200 and 284, which are 84
	/// bytes apart.
	/// </summary>
	internal static unsafe void mzw(CEditorImprimirCoordenadas* dialog, CDataExchange* pDX)
	{
		Module1.DDX_Control(pDX, 9146, (CWnd*)((byte*)dialog + 116));
		Module1.DDX_Control(pDX, 9145, (CWnd*)((byte*)dialog + 200));
		Module1.DDX_Control(pDX, 9141, (CWnd*)((byte*)dialog + 284));
	}
	
	internal static unsafe AFX_MSGMAP* mzx(CEditorImprimirCoordenadas* dialog)
	{
		return Module1.mzy();
	}
	
	internal static unsafe void nak(CEditorImprimirCoordenadas* dialog)
	{
		Mfc.CDialog_OnCancel((CDialog*)dialog);
	}
	
	/// <summary>
	/// The two ints at 116 and 120 must each be 1..100000. nax and nay enable and disable the edit
	/// controls 9120 and 9121 that supply these values.
	/// </summary>
	internal static unsafe void nat(CEditorImprimirExportarDlg* dialog, CDataExchange* pDX)
	{
		Module1.DDX_Text(pDX, 9120, (int*)((byte*)dialog + 116));
		Module1.DDV_MinMaxInt(pDX, *(int*)((byte*)dialog + 116), 1, 100000);
		Module1.DDX_Text(pDX, 9121, (int*)((byte*)dialog + 120));
		Module1.DDV_MinMaxInt(pDX, *(int*)((byte*)dialog + 120), 1, 100000);
	}
	
	internal static unsafe AFX_MSGMAP* nau(CEditorImprimirExportarDlg* dialog)
	{
		return Module1.nav();
	}
	
	/// <summary>
	/// Sets the flag at offset 124 and disables controls 9120 and 9121, because each control is
	/// enabled only while the flag is zero. nay is the reverse handler.
	/// </summary>
	internal static unsafe void nax(CEditorImprimirExportarDlg* dialog)
	{
		*(sbyte*)((byte*)dialog + 124) = 1;
		CWnd* fromControl = Module1.GetDlgItem((CWnd*)dialog, 9120);
		int num;
		// Because the flag was just set to 1, this test always gives 0 here and the control is
		// disabled.
		if (*(byte*)((byte*)dialog + 124) == 0)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		Mfc.EnableWindow(fromControl, num);
		CWnd* toControl = Module1.GetDlgItem((CWnd*)dialog, 9121);
		int num2;
		if (*(byte*)((byte*)dialog + 124) == 0)
		{
			num2 = 1;
		}
		else
		{
			num2 = 0;
		}
		Mfc.EnableWindow(toControl, num2);
	}
	
	/// <summary>
	/// Clears the flag at offset 124, so controls 9120 and 9121 are enabled again.
	/// </summary>
	internal static unsafe void nay(CEditorImprimirExportarDlg* dialog)
	{
		*(sbyte*)((byte*)dialog + 124) = 0;
		CWnd* fromControl = Module1.GetDlgItem((CWnd*)dialog, 9120);
		int num;
		if (*(byte*)((byte*)dialog + 124) == 0)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		Mfc.EnableWindow(fromControl, num);
		CWnd* toControl = Module1.GetDlgItem((CWnd*)dialog, 9121);
		int num2;
		if (*(byte*)((byte*)dialog + 124) == 0)
		{
			num2 = 1;
		}
		else
		{
			num2 = 0;
		}
		Mfc.EnableWindow(toControl, num2);
	}
	
	/// <summary>
	/// The int at 116 must be within ±1000000. The int at 120 holds the check state of box 8382.
	/// </summary>
	internal static unsafe void nbc(CEditorRenumerarDlg* dialog, CDataExchange* pDX)
	{
		Module1.DDX_Text(pDX, 9042, (int*)((byte*)dialog + 116));
		Module1.DDV_MinMaxInt(pDX, *(int*)((byte*)dialog + 116), -1000000, 1000000);
		Module1.DDX_Check(pDX, 8382, (int*)((byte*)dialog + 120));
	}
	
	internal static unsafe AFX_MSGMAP* nbd(CEditorRenumerarDlg* dialog)
	{
		return Module1.nbe();
	}
	
	/// <summary>
	/// Binds the same three control IDs at the same offsets as mzw does for
	/// CEditorImprimirCoordenadas.
	/// </summary>
	internal static unsafe void nbi(CEditorReplantear* dialog, CDataExchange* pDX)
	{
		Module1.DDX_Control(pDX, 9146, (CWnd*)((byte*)dialog + 116));
		Module1.DDX_Control(pDX, 9145, (CWnd*)((byte*)dialog + 200));
		Module1.DDX_Control(pDX, 9141, (CWnd*)((byte*)dialog + 284));
	}
	
	internal static unsafe AFX_MSGMAP* nbj(CEditorReplantear* dialog)
	{
		return Module1.nbk();
	}
	
	/// <summary>
	/// Forwards to CDialog's OnOK.
	/// </summary>
	internal static unsafe void nbl(CEditorReplantear* dialog)
	{
		Mfc.CDialog_OnOK((CDialog*)dialog);
	}
	
	/// <summary>
	/// Forwards to CDialog's OnCancel.
	/// </summary>
	internal static unsafe void nbx(CEditorReplantear* dialog)
	{
		Mfc.CDialog_OnCancel((CDialog*)dialog);
	}
	
	internal static unsafe void nch(CEditorSumarDlg* dialog, CDataExchange* pDX)
	{
	}
	
	internal static unsafe AFX_MSGMAP* nci(CEditorSumarDlg* dialog)
	{
		return Module1.ncj();
	}
	
	/// <summary>
	/// The double at 120 must be −100000..1000000; the lower bound is ten times smaller in size
	/// than the upper one.
	/// </summary>
	internal static unsafe void ncp(CEditorSumarTextosDlg* dialog, CDataExchange* pDX)
	{
		Module1.DDX_Text(pDX, 8587, (double*)((byte*)dialog + 120));
		Module1.DDV_MinMaxDouble(pDX, (double*)((byte*)dialog + 120), -100000.0, 1000000.0);
	}
	
	internal static unsafe AFX_MSGMAP* ncq(CEditorSumarTextosDlg* dialog)
	{
		return Module1.ncr();
	}
	
	internal static unsafe void ncx(CEnviarRecibirDlg* dialog, CDataExchange* pDX)
	{
	}
	
	internal static unsafe AFX_MSGMAP* ncy(CEnviarRecibirDlg* dialog)
	{
		return Module1.ncz();
	}
	
	internal static unsafe CRuntimeClass* nde()
	{
		return Mfc.CDialog_GetThisClass();
	}
	
	internal static unsafe void ndj(CGeograficasUTMDlg* dialog, CDataExchange* pDX)
	{
	}
	
	internal static unsafe AFX_MSGMAP* ndk(CGeograficasUTMDlg* dialog)
	{
		return Module1.ndl();
	}
	
	internal static unsafe void ndv(CIntercambiarColumnasDlg* dialog, CDataExchange* pDX)
	{
	}
	
	internal static unsafe AFX_MSGMAP* ndw(CIntercambiarColumnasDlg* dialog)
	{
		return Module1.ndx();
	}
	
	/// <summary>
	/// The text at 116 is limited to 499 characters. The int at 120 must be ±100000, and the int at
	/// 124 must be −100000..1000000. The strings at 128 and 132 are limited to 14 and 49
	/// characters.
	/// </summary>
	internal static unsafe void nec(CMarcadoEspecialDlg* dialog, CDataExchange* pDX)
	{
		Module1.DDX_Text(pDX, 9119, (ATL.bo*)((byte*)dialog + 116));
		Module1.DDV_MaxChars(pDX, (ATL.bo*)((byte*)dialog + 116), 499);
		Module1.DDX_Text(pDX, 9120, (int*)((byte*)dialog + 120));
		Module1.DDV_MinMaxInt(pDX, *(int*)((byte*)dialog + 120), -100000, 100000);
		Module1.DDX_Text(pDX, 9121, (int*)((byte*)dialog + 124));
		Module1.DDV_MinMaxInt(pDX, *(int*)((byte*)dialog + 124), -100000, 1000000);
		Module1.DDX_Text(pDX, 9122, (ATL.bo*)((byte*)dialog + 128));
		Module1.DDV_MaxChars(pDX, (ATL.bo*)((byte*)dialog + 128), 14);
		Module1.DDX_Text(pDX, 9123, (ATL.bo*)((byte*)dialog + 132));
		Module1.DDV_MaxChars(pDX, (ATL.bo*)((byte*)dialog + 132), 49);
	}
	
	internal static unsafe AFX_MSGMAP* ned(CMarcadoEspecialDlg* dialog)
	{
		return Module1.nee();
	}
	
	/// <summary>
	/// Runs neh on the dialog first, then ends the modal loop with 2035 as the value DoModal
	/// returns to the caller.
	/// </summary>
	internal static unsafe void nej(CMarcadoEspecialDlg* dialog)
	{
		Module1.neh(dialog);
		Mfc.EndDialog((CDialog*)dialog, 2035);
	}
	
	/// <summary>
	/// Binds two combo controls at offsets 124 and 208, and stores the selected index of five other
	/// combo boxes in the ints at 292..308. The int at 312 must be 2..100.
	/// </summary>
	internal static unsafe void neq(CProtocoloDlg* dialog, CDataExchange* pDX)
	{
		Module1.DDX_Control(pDX, 8469, (CWnd*)((byte*)dialog + 124));
		Module1.DDX_Control(pDX, 8454, (CWnd*)((byte*)dialog + 208));
		Module1.DDX_CBIndex(pDX, 8449, (int*)((byte*)dialog + 292));
		Module1.DDX_CBIndex(pDX, 8456, (int*)((byte*)dialog + 296));
		Module1.DDX_CBIndex(pDX, 8459, (int*)((byte*)dialog + 300));
		Module1.DDX_CBIndex(pDX, 8462, (int*)((byte*)dialog + 304));
		Module1.DDX_CBIndex(pDX, 8465, (int*)((byte*)dialog + 308));
		Module1.DDX_Text(pDX, 8360, (int*)((byte*)dialog + 312));
		Module1.DDV_MinMaxInt(pDX, *(int*)((byte*)dialog + 312), 2, 100);
	}
	
	internal static unsafe AFX_MSGMAP* ner(CProtocoloDlg* dialog)
	{
		return Module1.nes();
	}
	
	/// <summary>
	/// The base OnInitDialog runs first. It performs the initial data exchange that attaches the
	/// combo members, so their window handles at offset 32 are valid for the SendMessageW calls
	/// after it.
	/// </summary>
	internal static unsafe int net(CProtocoloDlg* dialog)
	{
		Mfc.CDialog_OnInitDialog((CDialog*)dialog);
		int num;
		int num2 = *(int*)((byte*)dialog + 116);
		// Message 334 (CB_SETCURSEL) selects the entry whose index neu stored at offset 116 in the
		// combo at 208. An index of −1 clears the selection.
		Module1.SendMessageW((HWND__*)*(int*)((byte*)dialog + 208 + 32), 334u, (uint)num2, 0);
		int num3 = *(int*)((byte*)dialog + 120);
		Module1.SendMessageW((HWND__*)*(int*)((byte*)dialog + 124 + 32), 334u, (uint)num3, 0);
		// Returning 1 leaves Windows to put focus on the first control.
		num = 1;
		return num;
	}
	
	/// <summary>
	/// Reads each combo's current index with message 327 (CB_GETCURSEL) into the fields that net
	/// reapplies, then closes through OnCancel. The selections are therefore kept even though the
	/// dialog is cancelled. When nothing is selected, the stored value is −1.
	/// </summary>
	internal static unsafe void neu(CProtocoloDlg* dialog)
	{
		HWND__* firstCombo = (HWND__*)*(int*)((byte*)dialog + 208 + 32);
		*(int*)((byte*)dialog + 116) = (int)Module1.SendMessageW(firstCombo, 327u, 0u, 0);
		HWND__* secondCombo = (HWND__*)*(int*)((byte*)dialog + 124 + 32);
		*(int*)((byte*)dialog + 120) = (int)Module1.SendMessageW(secondCombo, 327u, 0u, 0);
		Mfc.CDialog_OnCancel((CDialog*)dialog);
	}
	
	internal static unsafe CRuntimeClass* nev()
	{
		return Mfc.CDialog_GetThisClass();
	}
	
	internal static unsafe void nfb(CSustituirCodigosDlg* dialog, CDataExchange* pDX)
	{
	}
	
	internal static unsafe AFX_MSGMAP* nfc(CSustituirCodigosDlg* dialog)
	{
		return Module1.nfd();
	}
	
	/// <summary>
	/// Controls 9196..9199 bind to members at offsets 300, 208, 116 and 392, so the ID order does
	/// not follow the layout order. The doubles at 488..504 must be 0.0001..100000, the one at 512
	/// must be 0.001..1000000, and the one at 520 must be 0.0001..1000000.
	/// </summary>
	internal static unsafe void nfi(CTodosPropiedades* dialog, CDataExchange* pDX)
	{
		Module1.DDX_Control(pDX, 9196, (CWnd*)((byte*)dialog + 300));
		Module1.DDX_Control(pDX, 9197, (CWnd*)((byte*)dialog + 208));
		Module1.DDX_Control(pDX, 9198, (CWnd*)((byte*)dialog + 116));
		Module1.DDX_Control(pDX, 9199, (CWnd*)((byte*)dialog + 392));
		Module1.DDX_Text(pDX, 9042, (double*)((byte*)dialog + 488));
		Module1.DDV_MinMaxDouble(pDX, (double*)((byte*)dialog + 488), 0.0001, 100000.0);
		Module1.DDX_Text(pDX, 9043, (double*)((byte*)dialog + 496));
		Module1.DDV_MinMaxDouble(pDX, (double*)((byte*)dialog + 496), 0.0001, 100000.0);
		Module1.DDX_Text(pDX, 9044, (double*)((byte*)dialog + 504));
		Module1.DDV_MinMaxDouble(pDX, (double*)((byte*)dialog + 504), 0.0001, 100000.0);
		Module1.DDX_Text(pDX, 8446, (double*)((byte*)dialog + 512));
		Module1.DDV_MinMaxDouble(pDX, (double*)((byte*)dialog + 512), 0.001, 1000000.0);
		Module1.DDX_Text(pDX, 8757, (double*)((byte*)dialog + 520));
		Module1.DDV_MinMaxDouble(pDX, (double*)((byte*)dialog + 520), 0.0001, 1000000.0);
	}
	
	internal static unsafe AFX_MSGMAP* nfj(CTodosPropiedades* dialog)
	{
		return Module1.nfk();
	}
	
	/// <summary>
	/// Binds control 8382 at offset 116. The double at 200 must be 0.001..10000.
	/// </summary>
	internal static unsafe void ngc(CAcotarManualmente* dialog, CDataExchange* pDX)
	{
		Module1.DDX_Control(pDX, 8382, (CWnd*)((byte*)dialog + 116));
		Module1.DDX_Text(pDX, 9043, (double*)((byte*)dialog + 200));
		Module1.DDV_MinMaxDouble(pDX, (double*)((byte*)dialog + 200), 0.001, 10000.0);
	}
	
	internal static unsafe AFX_MSGMAP* ngd(CAcotarManualmente* dialog)
	{
		return Module1.nge();
	}
	
	internal static unsafe void ngz(CBorrarAreaDlg* dialog, CDataExchange* pDX)
	{
		Module1.DDX_Control(pDX, 8955, (CWnd*)((byte*)dialog + 116));
	}
	
	internal static unsafe AFX_MSGMAP* nha(CBorrarAreaDlg* dialog)
	{
		return Module1.nhb();
	}
	
	/// <summary>
	/// Sets the flag at offset 2204 and then refreshes the radio buttons. The mode at 2208 picks
	/// which of 9023, 9024 and 9025 is checked; any value other than 0..2 checks none of them.
	/// Boxes 9136 and 9137 are set from the flag at 2476 and its inverse. Control 8419 is enabled
	/// only while 2204 is zero, so it ends up disabled here.
	/// </summary>
	internal static unsafe void nhd(CBorrarAreaDlg* dialog)
	{
		*(sbyte*)((byte*)dialog + 2204) = 1;
		int mode = *(int*)((byte*)dialog + 2208);
		switch (mode)
		{
			case 0:
				// Message 241 (BM_SETCHECK) with wParam 1 checks the button. The control's window
				// handle is read from offset 32 of the object that GetDlgItem returns.
				Module1.SendMessageW((HWND__*)*(int*)((byte*)Module1.GetDlgItem((CWnd*)dialog, 9023) + 32), 241u, 1u, 0);
				break;
			case 1:
				Module1.SendMessageW((HWND__*)*(int*)((byte*)Module1.GetDlgItem((CWnd*)dialog, 9024) + 32), 241u, 1u, 0);
				break;
			case 2:
				Module1.SendMessageW((HWND__*)*(int*)((byte*)Module1.GetDlgItem((CWnd*)dialog, 9025) + 32), 241u, 1u, 0);
				break;
		}
		int selected = *(byte*)((byte*)dialog + 2476);
		Module1.SendMessageW((HWND__*)*(int*)((byte*)Module1.GetDlgItem((CWnd*)dialog, 9136) + 32), 241u, (uint)selected, 0);
		// Example: with the flag at 2476 equal to 1, box 9136 gets 1 and box 9137 gets 0, so
		// exactly one of the two is checked.
		int notSelected = *(byte*)((byte*)dialog + 2476) == 0 ? 1 : 0;
		Module1.SendMessageW((HWND__*)*(int*)((byte*)Module1.GetDlgItem((CWnd*)dialog, 9137) + 32), 241u, (uint)notSelected, 0);
		int enable = *(byte*)((byte*)dialog + 2204) == 0 ? 1 : 0;
		Mfc.EnableWindow(Module1.GetDlgItem((CWnd*)dialog, 8419), enable);
	}
	
	/// <summary>
	/// Does the same as nhd, but clears the flag at 2204, so control 8419 is enabled again.
	/// </summary>
	internal static unsafe void nhe(CBorrarAreaDlg* dialog)
	{
		*(sbyte*)((byte*)dialog + 2204) = 0;
		int mode = *(int*)((byte*)dialog + 2208);
		switch (mode)
		{
			case 0:
				Module1.SendMessageW((HWND__*)*(int*)((byte*)Module1.GetDlgItem((CWnd*)dialog, 9023) + 32), 241u, 1u, 0);
				break;
			case 1:
				Module1.SendMessageW((HWND__*)*(int*)((byte*)Module1.GetDlgItem((CWnd*)dialog, 9024) + 32), 241u, 1u, 0);
				break;
			case 2:
				Module1.SendMessageW((HWND__*)*(int*)((byte*)Module1.GetDlgItem((CWnd*)dialog, 9025) + 32), 241u, 1u, 0);
				break;
		}
		int selected = *(byte*)((byte*)dialog + 2476);
		Module1.SendMessageW((HWND__*)*(int*)((byte*)Module1.GetDlgItem((CWnd*)dialog, 9136) + 32), 241u, (uint)selected, 0);
		int notSelected = *(byte*)((byte*)dialog + 2476) == 0 ? 1 : 0;
		Module1.SendMessageW((HWND__*)*(int*)((byte*)Module1.GetDlgItem((CWnd*)dialog, 9137) + 32), 241u, (uint)notSelected, 0);
		int enable = *(byte*)((byte*)dialog + 2204) == 0 ? 1 : 0;
		Mfc.EnableWindow(Module1.GetDlgItem((CWnd*)dialog, 8419), enable);
	}
	
	/// <summary>
	/// Sets the mode to 0 and checks 9026 when the flag at 2204 is set, or 9027 when it is not. It
	/// then resets 9136 and 9137 from the flag at 2476. nhg and nhh differ only in the mode they
	/// store, 1 or 2.
	/// </summary>
	internal static unsafe void nhf(CBorrarAreaDlg* dialog)
	{
		*(int*)((byte*)dialog + 2208) = 0;
		// The radio for the current 2204 state is rechecked, because changing the mode leaves that
		// flag as it was.
		int sideControl = *(byte*)((byte*)dialog + 2204) != 0 ? 9026 : 9027;
		Module1.SendMessageW((HWND__*)*(int*)((byte*)Module1.GetDlgItem((CWnd*)dialog, sideControl) + 32), 241u, 1u, 0);
		int selected = *(byte*)((byte*)dialog + 2476);
		Module1.SendMessageW((HWND__*)*(int*)((byte*)Module1.GetDlgItem((CWnd*)dialog, 9136) + 32), 241u, (uint)selected, 0);
		int notSelected = *(byte*)((byte*)dialog + 2476) == 0 ? 1 : 0;
		Module1.SendMessageW((HWND__*)*(int*)((byte*)Module1.GetDlgItem((CWnd*)dialog, 9137) + 32), 241u, (uint)notSelected, 0);
	}
	
	internal static unsafe void nhg(CBorrarAreaDlg* dialog)
	{
		*(int*)((byte*)dialog + 2208) = 1;
		int sideControl = *(byte*)((byte*)dialog + 2204) != 0 ? 9026 : 9027;
		Module1.SendMessageW((HWND__*)*(int*)((byte*)Module1.GetDlgItem((CWnd*)dialog, sideControl) + 32), 241u, 1u, 0);
		int selected = *(byte*)((byte*)dialog + 2476);
		Module1.SendMessageW((HWND__*)*(int*)((byte*)Module1.GetDlgItem((CWnd*)dialog, 9136) + 32), 241u, (uint)selected, 0);
		int notSelected = *(byte*)((byte*)dialog + 2476) == 0 ? 1 : 0;
		Module1.SendMessageW((HWND__*)*(int*)((byte*)Module1.GetDlgItem((CWnd*)dialog, 9137) + 32), 241u, (uint)notSelected, 0);
	}
	
	internal static unsafe void nhh(CBorrarAreaDlg* dialog)
	{
		*(int*)((byte*)dialog + 2208) = 2;
		int sideControl = *(byte*)((byte*)dialog + 2204) != 0 ? 9026 : 9027;
		Module1.SendMessageW((HWND__*)*(int*)((byte*)Module1.GetDlgItem((CWnd*)dialog, sideControl) + 32), 241u, 1u, 0);
		int selected = *(byte*)((byte*)dialog + 2476);
		Module1.SendMessageW((HWND__*)*(int*)((byte*)Module1.GetDlgItem((CWnd*)dialog, 9136) + 32), 241u, (uint)selected, 0);
		int notSelected = *(byte*)((byte*)dialog + 2476) == 0 ? 1 : 0;
		Module1.SendMessageW((HWND__*)*(int*)((byte*)Module1.GetDlgItem((CWnd*)dialog, 9137) + 32), 241u, (uint)notSelected, 0);
	}
	
	/// <summary>
	/// Toggles the flag at 2205 and enables the six controls listed below only while it is nonzero.
	/// When it becomes nonzero, the flag at 2219 is flipped here and then flipped back by nhm, so
	/// its value does not change. nhm still reapplies it to 9042 and 8675. Example: 2205 goes from
	/// 0 to 1 with 2219 at 0, and 9042 and 8675 end up disabled.
	/// </summary>
	internal static unsafe void nhi(CBorrarAreaDlg* dialog)
	{
		*(sbyte*)((byte*)dialog + 2205) = (sbyte)(*(byte*)((byte*)dialog + 2205) == 0 ? 1 : 0);
		Mfc.EnableWindow(Module1.GetDlgItem((CWnd*)dialog, 9023), *(byte*)((byte*)dialog + 2205));
		Mfc.EnableWindow(Module1.GetDlgItem((CWnd*)dialog, 9024), *(byte*)((byte*)dialog + 2205));
		Mfc.EnableWindow(Module1.GetDlgItem((CWnd*)dialog, 9025), *(byte*)((byte*)dialog + 2205));
		Mfc.EnableWindow(Module1.GetDlgItem((CWnd*)dialog, 8424), *(byte*)((byte*)dialog + 2205));
		Mfc.EnableWindow(Module1.GetDlgItem((CWnd*)dialog, 9042), *(byte*)((byte*)dialog + 2205));
		Mfc.EnableWindow(Module1.GetDlgItem((CWnd*)dialog, 8675), *(byte*)((byte*)dialog + 2205));
		// When 2205 becomes zero, nhm is not called, so 9042 and 8675 stay disabled along with the
		// rest of the group.
		if (*(byte*)((byte*)dialog + 2205) != 0)
		{
			*(sbyte*)((byte*)dialog + 2219) = (sbyte)(*(byte*)((byte*)dialog + 2219) == 0 ? 1 : 0);
			Module1.nhm(dialog);
		}
	}
	
	/// <summary>
	/// Toggles the flag at 2219 and enables controls 9042 and 8675 only while it is nonzero.
	/// Callers that need the flag unchanged flip it before calling, as nhi does.
	/// </summary>
	internal static unsafe void nhm(CBorrarAreaDlg* dialog)
	{
		*(sbyte*)((byte*)dialog + 2219) = (sbyte)(*(byte*)((byte*)dialog + 2219) == 0 ? 1 : 0);
		Mfc.EnableWindow(Module1.GetDlgItem((CWnd*)dialog, 9042), *(byte*)((byte*)dialog + 2219));
		Mfc.EnableWindow(Module1.GetDlgItem((CWnd*)dialog, 8675), *(byte*)((byte*)dialog + 2219));
	}
	
	/// <summary>
	/// Sets the flag at 2476, then rechecks the mode radio and the radio that matches 2204. Because
	/// the flag is now nonzero, all six controls below are disabled. Box 9137 is unchecked, but box
	/// 9136 is not changed here.
	/// </summary>
	internal static unsafe void nho(CBorrarAreaDlg* dialog)
	{
		*(sbyte*)((byte*)dialog + 2476) = 1;
		int mode = *(int*)((byte*)dialog + 2208);
		switch (mode)
		{
			case 0:
				Module1.SendMessageW((HWND__*)*(int*)((byte*)Module1.GetDlgItem((CWnd*)dialog, 9023) + 32), 241u, 1u, 0);
				break;
			case 1:
				Module1.SendMessageW((HWND__*)*(int*)((byte*)Module1.GetDlgItem((CWnd*)dialog, 9024) + 32), 241u, 1u, 0);
				break;
			case 2:
				Module1.SendMessageW((HWND__*)*(int*)((byte*)Module1.GetDlgItem((CWnd*)dialog, 9025) + 32), 241u, 1u, 0);
				break;
		}
		int sideControl = *(byte*)((byte*)dialog + 2204) != 0 ? 9026 : 9027;
		Module1.SendMessageW((HWND__*)*(int*)((byte*)Module1.GetDlgItem((CWnd*)dialog, sideControl) + 32), 241u, 1u, 0);
		// Each control is enabled only while 2476 is zero; after the assignment above, that is
		// never the case in this handler.
		Mfc.EnableWindow(Module1.GetDlgItem((CWnd*)dialog, 9186), *(byte*)((byte*)dialog + 2476) == 0 ? 1 : 0);
		Mfc.EnableWindow(Module1.GetDlgItem((CWnd*)dialog, 9187), *(byte*)((byte*)dialog + 2476) == 0 ? 1 : 0);
		Mfc.EnableWindow(Module1.GetDlgItem((CWnd*)dialog, 9043), *(byte*)((byte*)dialog + 2476) == 0 ? 1 : 0);
		Mfc.EnableWindow(Module1.GetDlgItem((CWnd*)dialog, 9045), *(byte*)((byte*)dialog + 2476) == 0 ? 1 : 0);
		Mfc.EnableWindow(Module1.GetDlgItem((CWnd*)dialog, 8682), *(byte*)((byte*)dialog + 2476) == 0 ? 1 : 0);
		Mfc.EnableWindow(Module1.GetDlgItem((CWnd*)dialog, 8717), *(byte*)((byte*)dialog + 2476) == 0 ? 1 : 0);
		Module1.SendMessageW((HWND__*)*(int*)((byte*)Module1.GetDlgItem((CWnd*)dialog, 9137) + 32), 241u, 0u, 0);
	}
}
