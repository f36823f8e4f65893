/*
 * Static helpers for a set of MFC dialogs, plus small file, text and plane-geometry routines. Each
 * helper takes the target object as a raw pointer `e`. The dialog helpers bind controls in
 * data-exchange callbacks, return message maps, and show or hide groups of controls according to a
 * check box or radio button. Other helpers end a dialog with an exit code that the `DoModal`
 * caller can tell apart. The rest copy a 1513-byte block to and from a file, fill settings
 * structures with defaults, split paths, read text lines and work with bearings measured in gons,
 * where 400 gons make a full circle.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualC.MFC;
using MFCMIFC80;
using areas;

unsafe internal partial class Module1
{
    /// <summary>
    /// Returns the native window handle of a Windows Forms control hosted in an MFC site. biw
    /// resolves the site to the managed `Control`, and reading `Control.Handle` creates the handle
    /// if it does not exist yet.
    /// </summary>
    internal static unsafe HWND__* bnp(fu* e)
    {
        CWinFormsControlSite* site = e->m_pSite;
        Control control = null;
        if (site != null)
            control = biw(site);
        return (HWND__*)control.Handle.ToPointer();
    }
    internal static unsafe void bnt(CAcercaDe* e, CDataExchange* pDX) { }
    internal static unsafe AFX_MSGMAP* bnu(CAcercaDe* e) { return bnv(); }

    internal static unsafe CRuntimeClass* bnx() { return Mfc.CDialog_GetThisClass(); }
    internal static unsafe void boc(CAcercaDeCalrivia* e, CDataExchange* pDX) { }
    internal static unsafe AFX_MSGMAP* bod(CAcercaDeCalrivia* e) { return boe(); }

    internal static unsafe CRuntimeClass* bog() { return Mfc.CDialog_GetThisClass(); }
    internal static unsafe void bol(CAcercaDeCalvino* e, CDataExchange* pDX) { }
    internal static unsafe AFX_MSGMAP* bom(CAcercaDeCalvino* e) { return bon(); }

    internal static unsafe sbyte* strchr(sbyte* _Str, int _Ch) { return Crt.strchr(_Str, _Ch); }
    internal static unsafe void bop(CWnd* e) { Mfc.Default(e); }

    /// <summary>
    /// Sets the button's check state by sending the message straight to `e-&gt;m_hWnd`, with nCheck
    /// as wParam, so the button window must already exist when this is called.
    /// </summary>
    internal static unsafe void boq(CButton* e, int nCheck) { SendMessageW(e->m_hWnd, 0x00F1, (uint)nCheck, 0); }

    internal static unsafe void bot(CConfig_Capas_Acotar* e) { Mfc.CDialog_OnOK((CDialog*)e); }
    internal static unsafe void bou(CConfig_Capas_Acotar* e, CDataExchange* pDX) { }
    internal static unsafe AFX_MSGMAP* bov(CConfig_Capas_Acotar* e) { return bow(); }

    internal static unsafe void boy(CConfig_Capas_Acotar* e) { Mfc.Default((CWnd*)e); }

    internal static unsafe void bpa(CConfig_Capas_Acotar* e) { Mfc.CDialog_OnCancel((CDialog*)e); }

    internal static unsafe void bpf(CConfiguracion1Dlg* e, CDataExchange* pDX) { }
    internal static unsafe AFX_MSGMAP* bpg(CConfiguracion1Dlg* e) { return bph(); }

    internal static unsafe void bpk(CConfiguracion1Dlg* e) { Mfc.CDialog_OnCancel((CDialog*)e); }

    /// <summary>
    /// `DDX_Control` attaches dialog item 10019 to `m_EditInfra`, so calls made through that member
    /// reach the real control. Any use of the member's window must therefore come after data
    /// exchange has run.
    /// </summary>
    internal static unsafe void bpq(CDATOS_GENER* e, CDataExchange* pDX) { DDX_Control(pDX, 10019, (CWnd*)&e->m_EditInfra); }
    internal static unsafe AFX_MSGMAP* bpr(CDATOS_GENER* e) { return bps(); }

    /// <summary>
    /// Loads the `CAMPOS_TEXTO` block of a CDATOS_GENER from file o, reading 1513 bytes starting at
    /// that field. It returns 5100 on success and -5001 if the open, the read or the close fails.
    /// bpy writes the same span, so the two only round-trip while that field layout stays the same.
    /// </summary>
    internal static unsafe short bpx(CDATOS_GENER* e, sbyte* o)
    {
        int Handle;
        if ((Handle = _open(o, 0x0002 | 0x0000 | 0x8000, 0)) == -1)
            return -5001;
        // The handle is closed on this path too, so a failed read does not leave the file open.
        if (_read(Handle, &e->CAMPOS_TEXTO, 1513u) == -1)
        {
            _close(Handle);
            return -5001;
        }
        // Success is reported only if closing the handle also succeeds.
        if (_close(Handle) != -1)
            return 5100;
        else
            return -5001;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bpy(CDATOS_GENER* e, sbyte* o)
    {
        int Handle;
        if ((Handle = _open(o, 0x0002 | 0x0000 | 0x0100 | 0x8000, 0x0080 | 0x0100)) == -1)
            return false;
        if (_write(Handle, &e->CAMPOS_TEXTO, 1513u) == -1)
        {
            _close(Handle);
            return false;
        }
        return (_close(Handle) != -1);
    }

    /// <summary>
    /// Fills a _DEFECTODIVISION with default settings and returns the same pointer, so a call can
    /// be chained after allocation.
    /// </summary>
    internal static unsafe _DEFECTODIVISION* bpz(_DEFECTODIVISION* e)
    {
        e->reducirfincaorigen = true;
        e->Decimales = 0;
        e->PrecisionM2Ha = 0.01;
        e->DecimalesPropuestaActual = 30;
        e->M2_parcelaresultante = 0;
        e->M2_parcelarestante = 0;
        e->M2_parcelaorigen = 0;
        e->longitudMinima = 0;
        e->TipoRepartoParcelasRestantes = 2;
        e->Cerrar = false;
        e->PrecisionCerrar = 0.002;
        // Resets 50 slots of each per-parcel table: `OrdenParcelaEnArray` becomes the identity
        // order 0..49 and every `ValorLado` entry becomes -1.
        for (int i = 0; i < 50; i++)
        {
            e->OrdenParcelaEnArray[i] = i;
            // `LadoLibre` is indexed with stride 50, so only positions 0, 50, 100 … 2450 are
            // cleared here and the other elements are left as they were.
            e->LadoLibre[i * 50] = false;
            e->ValorLado[i] = -1;
        }
        e->Precision = false;
        e->NumParcelasRestante = 0;
        e->NumParcelasRestoPrecision = 0;
        return e;
    }
    /// <summary>
    /// Only `PrecisionM2Ha` is set here, to 0.001. No other field of _DEFECTOIMPORTAR is touched.
    /// </summary>
    internal static unsafe _DEFECTOIMPORTAR* bqd(_DEFECTOIMPORTAR* e)
    {
        e->PrecisionM2Ha = 0.001;
        return e;
    }

    /// <summary>
    /// Each of these wrappers returns the control's reply unchanged. For the add-string messages
    /// that reply is the zero-based index of the new item, or a negative error value.
    /// </summary>
    internal static unsafe int bqn(CListBox* e, char* lpszItem) { return SendMessageW(e->m_hWnd, 0x0180 /* LB_ADDSTRING */, 0, lpszItem); }
    internal static unsafe int bqp(CComboBox* e, int nSelect) { return SendMessageW(e->m_hWnd, 0x014E  /* CB_SETCURSEL */, (uint)nSelect, 0); }
    internal static unsafe int bqq(CComboBox* e, char* lpszString) { return SendMessageW(e->m_hWnd, 0x0143 /* CB_ADDSTRING */, 0, lpszString); }

    internal static unsafe void bqt(CDibujarDlg* e, CDataExchange* pDX)
    {
        DDX_Control(pDX, 10027, (CWnd*)&e->m_EditInfra);
        DDX_Control(pDX, 10117, (CWnd*)&e->m_EditInfra2);
    }

    internal static unsafe AFX_MSGMAP* bqu(CDibujarDlg* e) { return bqv(); }

    /// <summary>
    /// bqx and bqy both delegate to bqz, so two different notifications trigger the same work.
    /// </summary>
    internal static unsafe void bqx(CDibujarDlg* e) { bqz(e); }

    internal static unsafe void bqy(CDibujarDlg* e) { bqz(e); }

    internal static unsafe void bra(CPantalla_Config_Capas* e) { Mfc.CDialog_OnOK((CDialog*)e); }

    /// <summary>
    /// Shows items 10073, 10076 and 10081 while check box 10069 is checked, and hides them
    /// otherwise. Any nonzero check state counts as checked.
    /// </summary>
    internal static unsafe void brb(CDibujarDlg* e)
    {
        if (SendMessageW(Mfc.GetDlgItem((CWnd*)e, 10069)->m_hWnd, 0x00F0 /* BM_GETCHECK */, 0, 0) != 0)
        {
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10073), 1);
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10076), 1);
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10081), 1);
        }
        else
        {
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10073), 0);
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10076), 0);
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10081), 0);
        }
    }

    /// <summary>
    /// Same show/hide pattern as brb, driven by check box 10083 and applied to items 10085, 10087
    /// and 10096.
    /// </summary>
    internal static unsafe void brc(CDibujarDlg* e)
    {
        if (SendMessageW(Mfc.GetDlgItem((CWnd*)e, 10083)->m_hWnd, 0x00F0 /* BM_GETCHECK */, 0, 0) != 0)
        {
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10085), 1);
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10087), 1);
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10096), 1);
        }
        else
        {
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10085), 0);
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10087), 0);
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10096), 0);
        }
    }

    /// <summary>
    /// bre runs before the standard OK handling, while the dialog and its controls still exist.
    /// </summary>
    internal static unsafe void brd(CDibujarDlg* e)
    {
        bre(e);
        Mfc.CDialog_OnOK((CDialog*)e);
    }

    internal static unsafe void bri(CDibujarFichasDlg* e, CDataExchange* pDX)
    {
        DDX_Control(pDX, 10027, (CWnd*)&e->m_EditInfra);
        DDX_Control(pDX, 10117, (CWnd*)&e->m_EditInfra2);
    }
    internal static unsafe AFX_MSGMAP* brj(CDibujarFichasDlg* e) { return brk(); }

    /// <summary>
    /// Same show/hide logic as brb, applied to the CDibujarFichasDlg dialog.
    /// </summary>
    internal static unsafe void brm(CDibujarFichasDlg* e)
    {
        if (SendMessageW(Mfc.GetDlgItem((CWnd*)e, 10069)->m_hWnd, 0x00F0 /* BM_GETCHECK */, 0, 0) != 0)
        {
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10073), 1);
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10076), 1);
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10081), 1);
        }
        else
        {
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10073), 0);
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10076), 0);
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10081), 0);
        }
    }

    /// <summary>
    /// Ends the dialog with code 3000 instead of going through OK handling, so `DoModal` returns
    /// 3000. That lets the caller tell this path apart from brp, which also calls brn first.
    /// </summary>
    internal static unsafe void bro(CDibujarFichasDlg* e)
    {
        brn(e);
        Mfc.EndDialog((CDialog*)e, 3000);
    }

    internal static unsafe void brp(CDibujarFichasDlg* e)
    {
        brn(e);
        Mfc.CDialog_OnOK((CDialog*)e);
    }

    internal static unsafe void brt(CPantalla_Config_Capas_Fichas* e) { Mfc.CDialog_OnOK((CDialog*)e); }

    internal static unsafe CRuntimeClass* brx() { return Mfc.CDialog_GetThisClass(); }

    internal static unsafe void bsc(CDibujarPPuntosCoordenadas* e, CDataExchange* pDX) { }
    internal static unsafe AFX_MSGMAP* bsd(CDibujarPPuntosCoordenadas* e) { return bse(); }
    internal static unsafe CRuntimeClass* bsi() { return Mfc.CDialog_GetThisClass(); }

    internal static unsafe void bsn(CDibujarPPuntosParcelas* e, CDataExchange* pDX) { DDX_Control(pDX, 10117, (CWnd*)&e->m_EditInfra2); }
    internal static unsafe AFX_MSGMAP* bso(CDibujarPPuntosParcelas* e) { return bsp(); }

    internal static unsafe void bsw(CDibujarPtosCotasDlg* e, CDataExchange* pDX) { DDX_Control(pDX, 10027, (CWnd*)&e->m_EditInfra); }
    internal static unsafe AFX_MSGMAP* bsx(CDibujarPtosCotasDlg* e) { return bsy(); }


    /// <summary>
    /// Runs btb and then ends the dialog with code 1000, skipping the standard OK handling.
    /// </summary>
    internal static unsafe void btc(CDibujarPtosCotasDlg* e){ btb(e);Mfc.EndDialog((CDialog*)e, 1000); }  

    /// <summary>
    /// Item 10053 is visible only while check box 10073 is checked.
    /// </summary>
    internal static unsafe void bte(CDibujarPtosCotasDlg* e)
    {
        if (SendMessageW(Mfc.GetDlgItem((CWnd*)e, 10073)->m_hWnd, 0x00F0 /* BM_GETCHECK */, 0, 0) != 0)
        {
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10053), 1);
        }
        else
        {
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10053), 0);
        }
    }

    internal static unsafe void btf(CDibujarPtosCotasDlg* e)
    {
    }

    internal static unsafe void bti(CDibujarPtosCotasDlg* e)
    {
    }

    internal static unsafe void btj(CDibujarPtosCotasDlg* e) { Mfc.CDialog_OnCancel((CDialog*)e); }

    internal static unsafe CRuntimeClass* btl() { return Mfc.CDialog_GetThisClass(); }

    internal static unsafe void btp(hm* e) { Mfc.CWnd_Destruct((CWnd*)e); }
  
    /// <summary>
    /// `m_Table` is created through bus, not plain `DDX_Control`, because it hosts a managed
    /// TableDividir grid.
    /// </summary>
    internal static unsafe void btr(CDivisionParcelas* e, CDataExchange* pDX)
    {
        DDX_Control(pDX, 10027, (CWnd*)&e->m_EditInfra);
        bus(pDX, 10174, &e->m_Table);
        DDX_Control(pDX, 10176, (CWnd*)&e->m_Datagrid);
    }
    internal static unsafe AFX_MSGMAP* bts(CDivisionParcelas* e) { return btt(); }

    /// <summary>
    /// Before default processing of this activation-style message, moves the grid's current cell if
    /// `editando` is 0 or more and a cell is current. `Table` is used without a null check, so the
    /// site must already hold the control.
    /// </summary>
    internal static unsafe void btz(CDivisionParcelas* e, uint nState, CWnd* pWndOther, int bMinimized)
    {
        int i;
        CWinFormsControlSite* site = e->m_Table.m_pSite;
        TableDividir Table = null;
        if (site != null)
            Table = (TableDividir)biw(site);
        if (Table.editando >= 0 && Table.dataGridView1.CurrentCell != null)
        {
            // The new column is the other of the first two in the same row. For example, editando
            // 0 on row 3 moves to row 3, column 1, and any positive value moves to column 0.
            if (Table.editando == 0)
                i = 1;
            else
                i = 0;
            Table.dataGridView1.CurrentCell = Table.dataGridView1.Rows[Table.dataGridView1.CurrentCell.RowIndex].Cells[i];
        }
        // Default processing always runs, whether or not the current cell was moved.
        Mfc.Default((CWnd*)e);
    }
    /// <summary>
    /// Resolves the hosted managed control through its site and casts it to TableDividir. The cast
    /// throws if the control has another type.
    /// </summary>
    internal static unsafe TableDividir bur(hm* e)
    {
        CWinFormsControlSite* site = e->m_pSite;
        Control control = null;
        if (site != null)
            control = biw(site);
        return (TableDividir)control;
    }

    /// <summary>
    /// Creates the managed control the first time data exchange runs. On later passes either the
    /// window handle or the control unknown is already set, so nothing is created again.
    /// </summary>
    internal static unsafe void bus(CDataExchange* pDX, int nIDC, hm* control)
    {
        if (control->m_hWnd == null && Mfc.GetControlUnknown((CWnd*)control) == null &&
            CreateManagedControl(control, 0u, nIDC, pDX->m_pDlgWnd) == 0)
        {
            // Creation returning 0 is treated as fatal, and the exception aborts the data
            // exchange.
            AfxThrowNotSupportedException();
        }
    }
    internal static unsafe HWND__* buv(hm* e)
    {
        CWinFormsControlSite* site = e->m_pSite;
        Control control = null;
        if (site != null)
            control = biw(site);
        return (HWND__*)control.Handle.ToPointer();
    }

    internal static unsafe void buy(CExportarCoordDlg* e, CDataExchange* pDX) { DDX_Control(pDX, 10117, (CWnd*)&e->m_EditInfra2); }
    internal static unsafe AFX_MSGMAP* buz(CExportarCoordDlg* e) { return bva(); }

    /// <summary>
    /// Runs base dialog initialisation first, which performs data exchange, so `m_Combo` is bound
    /// before items are added. It then walks the PARCELA list from `pph_raiz` through `pSiguiente`,
    /// adding one entry per node while i counts the nodes from 0. It returns 1.
    /// </summary>
    internal static unsafe int bvb(CExportarCoordDlg* e)
    {
        Mfc.CDialog_OnInitDialog((CDialog*)e);

        PARCELA* grafo = e->pph_raiz;
        int i = 0;
        if (grafo != null)
        {
            do
            {
                SendMessageW(e->m_Combo.m_hWnd, 0x0180 /* LB_ADDSTRING */, 0, (int)grafo->datosparcela.refcatParcela);
                SendMessageW(e->m_Combo.m_hWnd, 0x0185 /* LB_SETITEMDATA */, 1, i);
                grafo = grafo->pSiguiente;
                i++;
            } while (grafo != null);
        }
        return 1;
    }

    internal static unsafe CRuntimeClass* bvi() { return Mfc.CWnd_GetThisClass(); }

    internal static unsafe AFX_MSGMAP* bvn(CGraficoDividir* e) { return bvo(); }

    internal static unsafe void bvv(CImportarPolilineasDlg* e, CDataExchange* pDX) { DDX_Control(pDX, 10027, (CWnd*)&e->m_EditInfra); }
    internal static unsafe AFX_MSGMAP* bvw(CImportarPolilineasDlg* e) { return bvx(); }
    /// <summary>
    /// Captures the dialog's choices into fields before OK handling closes the dialog. `icapa`
    /// receives the selected index, which is -1 when nothing is selected. `mVect` is 1 when check
    /// box 10069 is checked and 0 otherwise.
    /// </summary>
    internal static unsafe void bvz(CImportarPolilineasDlg* e)
    {
        HWND__* hWndCtrl = e->m_EditInfra.m_hWnd;
        e->icapa = SendMessageW(hWndCtrl, 0x0147 /* CB_GETCURSEL */, 0, 0);
        if (SendMessageW(Mfc.GetDlgItem((CWnd*)e, 10069)->m_hWnd, 0x00F0 /* BM_GETCHECK */, 0, 0) != 0)
        {
            e->mVect = 1;
        }
        else
        {
            e->mVect = 0;
        }
        Mfc.CDialog_OnOK((CDialog*)e);
    }
    internal static unsafe void bwa(CImportarPolilineasDlg* e) { Mfc.CDialog_OnCancel((CDialog*)e); }

    internal static unsafe void bwd(CNombreCampoDlg* e, CDataExchange* pDX) { }
    internal static unsafe AFX_MSGMAP* bwe(CNombreCampoDlg* e) { return bwf(); }

    internal static unsafe CRuntimeClass* bwh() { return Mfc.CDialog_GetThisClass(); }

    /// <summary>
    /// Both decimal counts are exchanged as text and then validated to the inclusive range 0 to 16.
    /// On save, a value such as 17 fails validation and stops the exchange.
    /// </summary>
    internal static unsafe void bwm(COpcionesProgramaDlg* e, CDataExchange* pDX)
    {
        DDX_Text(pDX, 10042, &e->m_NumDec);
        DDV_MinMaxInt(pDX, e->m_NumDec, 0, 16);
        DDX_Text(pDX, 10046, &e->m_NumDec2);
        DDV_MinMaxInt(pDX, e->m_NumDec2, 0, 16);
    }
    internal static unsafe AFX_MSGMAP* bwn(COpcionesProgramaDlg* e) { return bwo(); }

    internal static unsafe void bwt(CPant_CalculoRef_ParcelasDlg* e, CDataExchange* pDX) { DDX_Control(pDX, 10027, (CWnd*)&e->m_EditInfra); }
    internal static unsafe AFX_MSGMAP* bwu(CPant_CalculoRef_ParcelasDlg* e) { return bwv(); }

    internal static unsafe void bwx(CPant_CalculoRef_ParcelasDlg* e)
    {
    }

    internal static unsafe void bwy(CPant_CalculoRef_ParcelasDlg* e) { Mfc.CDialog_OnCancel((CDialog*)e); }

    internal static unsafe void bwz(CPant_CalculoRef_ParcelasDlg* e)
    {
    }

    /// <summary>
    /// bxa, bxb and bxc each act only when their own radio button (10141, 10142 or 10144) is
    /// checked. Each shows a different subset of items 10030, 10161, 10055, 10038, 10051 and 10027:
    /// bxa shows only the first two, bxb shows the last four, and bxc shows only 10051 and 10027.
    /// </summary>
    internal static unsafe void bxa(CPant_CalculoRef_ParcelasDlg* e)
    {
        if (SendMessageW(Mfc.GetDlgItem((CWnd*)e, 10141)->m_hWnd, 0x00F0, 0, 0) != 0)
        {
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10030), 1);
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10161), 1);
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10055), 0);
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10038), 0);
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10051), 0);
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10027), 0);
        }
    }
    internal static unsafe void bxb(CPant_CalculoRef_ParcelasDlg* e)
    {
        if (SendMessageW(Mfc.GetDlgItem((CWnd*)e, 10142)->m_hWnd, 0x00F0, 0, 0) != 0)
        {
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10030), 0);
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10161), 0);
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10055), 1);
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10038), 1);
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10051), 1);
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10027), 1);
        }
    }
    internal static unsafe void bxc(CPant_CalculoRef_ParcelasDlg* e)
    {
        if (SendMessageW(Mfc.GetDlgItem((CWnd*)e, 10144)->m_hWnd, 0x00F0, 0, 0) != 0)
        {
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10030), 0);
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10161), 0);
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10055), 0);
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10038), 0);
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10051), 1);
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10027), 1);
        }
    }

    /// <summary>
    /// bxe and bxi both run bxh and then end with codes 1000 and 2000 respectively, so `DoModal`
    /// tells the caller which button closed the dialog.
    /// </summary>
    internal static unsafe void bxe(CPant_CalculoRef_ParcelasDlg* e)
    {
        bxh(e);
        Mfc.EndDialog((CDialog*)e, 1000);

    }

    /// <summary>
    /// bxf hides item 10084 when button 10058 is checked, and bxg shows it when 10067 is checked.
    /// Neither changes anything when its button is unchecked.
    /// </summary>
    internal static unsafe void bxf(CPant_CalculoRef_ParcelasDlg* e)
    {
        if (SendMessageW(Mfc.GetDlgItem((CWnd*)e, 10058)->m_hWnd, 0x00F0, 0, 0) != 0)
        {
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10084), 0);
        }
    }

    internal static unsafe void bxg(CPant_CalculoRef_ParcelasDlg* e)
    {
        if (SendMessageW(Mfc.GetDlgItem((CWnd*)e, 10067)->m_hWnd, 0x00F0, 0, 0) != 0)
        {
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)e, 10084), 1);
        }
    }

    internal static unsafe void bxi(CPant_CalculoRef_ParcelasDlg* e)
    {
        bxh(e);

        Mfc.EndDialog((CDialog*)e, 2000);

    }

    internal static unsafe void bxl(CPantalla_Config_Capas* e, CDataExchange* pDX) { }

    internal static unsafe AFX_MSGMAP* bxm(CPantalla_Config_Capas* e) { return bxn(); }

    internal static unsafe void bxw(CPantalla_Config_Capas_Fichas* e, CDataExchange* pDX) { }
    internal static unsafe AFX_MSGMAP* bxx(CPantalla_Config_Capas_Fichas* e) { return bxy(); }

    internal static unsafe void byb(CPantalla_Config_Capas_Fichas* e) { Mfc.CDialog_OnCancel((CDialog*)e); }

    internal static unsafe void byi(CPantalla_Ref_ManzanaDlg* e, CDataExchange* pDX)
    {
        DDX_Control(pDX, 10027, (CWnd*)&e->m_EditInfra);
        DDX_Control(pDX, 10117, (CWnd*)&e->m_EditInfra2);
    }
    internal static unsafe AFX_MSGMAP* byj(CPantalla_Ref_ManzanaDlg* e) { return byk(); }

    internal static unsafe void bym(CPantalla_Ref_ManzanaDlg* e)
    {
    }
    internal static unsafe void byo(CPantalla_Ref_ManzanaDlg* e) { Mfc.CDialog_OnCancel((CDialog*)e); }

    internal static unsafe void byr(CPantallaNuevoPuntoDlg* e, CDataExchange* pDX) { }
    internal static unsafe AFX_MSGMAP* bys(CPantallaNuevoPuntoDlg* e) { return byt(); }

    internal static unsafe void byw(CPantallaNuevoPuntoDlg* e) { Mfc.CDialog_OnCancel((CDialog*)e); }

    internal static unsafe void bza(CSeleccionarCapa* e, CDataExchange* pDX)
    {
        DDX_Control(pDX, 10080, (CWnd*)&e->m_ctlLayerCombo);
        DDX_Control(pDX, 1, (CWnd*)&e->m_ctlBlockCombo);
        DDX_Control(pDX, 2, (CWnd*)&e->m_ctlAttributeCombo);
    }

    internal static unsafe AFX_MSGMAP* bzb(CSeleccionarCapa* e) { return bzc(); }

    internal static unsafe void bzi(CSumarParcelasDlg* e, CDataExchange* pDX) { }
    internal static unsafe AFX_MSGMAP* bzj(CSumarParcelasDlg* e) { return bzk(); }

    /// <summary>
    /// bzm closes through the standard OK path after bzo. bzp runs the same bzo step but ends with
    /// code 1000.
    /// </summary>
    internal static unsafe void bzm(CSumarParcelasDlg* e)
    {
        bzo(e);
        Mfc.CDialog_OnOK((CDialog*)e);
    }

    internal static unsafe void bzn(CSumarParcelasDlg* e) { Mfc.CDialog_OnCancel((CDialog*)e); }


    internal static unsafe void bzp(CSumarParcelasDlg* e)
    {
        bzo(e); 
       
        Mfc.EndDialog((CDialog*)e, 1000);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bzx(CDirIni* e, sbyte* o, sbyte* p)
    {
        sbyte* params1;
        sbyte* params2;
        params1 = o;
        params2 = p;
        // Copies every leading backslash, so the prefix is kept whatever its length.
        while ((*params1 != '\0') && (*params1 == '\\')) { *params2 = *params1; params1++; params2++; }
        while ((*params1 != '\0') && (*params1 != '\\')) { *params2 = *params1; params1++; params2++; }
        if (*params1 == '\0')
            return false;
        *params2 = *params1; params1++; params2++;
        // Copies the second name, which must also be followed by a backslash for the call to
        // succeed.
        while ((*params1 != '\0') && (*params1 != '\\')) { *params2 = *params1; params1++; params2++; }
        if (*params1 == '\0')
            return false;
        *params2 = *params1;
        params1++;
        params2++;
        *params2 = 0;
        return true;

    }

    internal static unsafe void cad(AcRxObject* e) { }
    internal static unsafe void caf(AcRxEventReactor* e) { }
    internal static unsafe void cag(AcEditorReactor* e) { }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cas(CLeerLineaFichero* e, sbyte* buffer, int max)
    {
        sbyte valor;
        int j;
        sbyte* pos;
        // j starts at 1, so the loop reads at most max-1 bytes and leaves room for the terminator.
        j = 1;
        valor = 0;
        pos = buffer;
        // Reading stops after a byte of 10 or a byte whose signed value is -1, or when the count
        // is reached.
        while (j < max && valor != 10 && valor != -1)
        {
            valor = (sbyte)fgetc(e->m_pLinea);
            j++;
            // `feof` is checked right after `fgetc`, so the end-of-file value is never stored.
            if (feof(e->m_pLinea) != 0)
            {
                break;
            }
            // Bytes 10, 12, 13 and 0 are dropped, so carriage returns and embedded NULs never
            // reach the caller.
            switch (valor)
            {
                case 10:
                    break;
                case 12:
                    break;
                case 13:
                    break;
                case 0:
                    break;
                default:
                    *pos = valor;
                    pos++;
                    break;
            }

            if (ferror(e->m_pLinea) != 0)
            {
                return false;
            }
        }
        *pos = 0;
        return true;
    }

    /// <summary>
    /// Returns the bearing from o to p in gons, measured clockwise from the +Y axis, so north is 0,
    /// east 100, south 200 and west 300. Identical points fall into the equal-Y branch and give
    /// 100.
    /// </summary>
    internal static unsafe double caw(CGeometria* e, double* o, double* p)
    {
        double dAngRad;
        if (p[1] != o[1])
        {
            // The angle is taken as atan(dx/dy), which sets the zero direction on the Y axis, not
            // the X axis.
            dAngRad = Math.Atan((p[0] - o[0]) / (p[1] - o[1]));
            // `Math.Acos(0) * 2` is π, so this converts radians to gons.
            dAngRad = dAngRad * 200 / (Math.Acos(0) * 2);
            // Quadrant correction with o at (0,0). p=(1,1) gives 50. p=(1,-1) gives -50+200=150.
            // p=(-1,-1) gives 50+200=250. p=(-1,1) gives -50+400=350.
            if (o[0] > p[0])
            {
                if (o[1] > p[1])
                    dAngRad += 200;
                else
                    dAngRad += 400;
            }
            else
            {
                if (o[1] > p[1])
                    dAngRad += 200;
            }
        }
        else
        {
            // When the Y coordinates are equal the arctangent is undefined, so due west (300) or
            // due east (100) is chosen directly.
            if (o[0] > p[0])
                dAngRad = 300;
            else
                dAngRad = 100;
        }
        // Values at or just under 400 are snapped to 0, so results stay in the range 0 up to 400,
        // excluding 400.
        if (dAngRad >= 399.99999999)
            dAngRad = 0;
        return dAngRad;
    }
    /// <summary>
    /// Places a point at distance |D| and bearing Ang (gons) from origin, the inverse of caw. For
    /// example, D=10 and Ang=100 gives origin plus (10, 0). A negative D is treated as positive.
    /// </summary>
    internal static unsafe void cax(CGeometria* e, double* point, double* origin, double D, double Ang)
    {
        point[0] = origin[0] + (Math.Abs(D) * Math.Sin(Ang * (Math.Acos(0) * 2) / 200));
        point[1] = origin[1] + (Math.Abs(D) * Math.Cos(Ang * (Math.Acos(0) * 2) / 200));
    }
    /// <summary>
    /// Same computation as the other cax overload, but writes X and Y through separate pointers.
    /// </summary>
    internal static unsafe void cax(CGeometria* e, double* pX, double* pY, double* p0, double D, double Ang)
    {
        *pX = p0[0] + (Math.Abs(D) * Math.Sin(Ang * (Math.Acos(0) * 2) / 200));
        *pY = p0[1] + (Math.Abs(D) * Math.Cos(Ang * (Math.Acos(0) * 2) / 200));
    }
    /// <summary>
    /// Euclidean distance between o and p.
    /// </summary>
    internal static unsafe double cay(CGeometria* e, double* o, double* p)
    {
        double d;
        d = Math.Sqrt(
            (p[0] - o[0]) * (p[0] - o[0]) +
            (p[1] - o[1]) * (p[1] - o[1]));
        return d;
    }
    /// <summary>
    /// Signed perpendicular distance from the point (t, x) to the infinite line through o and p.
    /// For o=(0,0) and p=(0,1) the result equals t, positive on the side where the first coordinate
    /// is greater.
    /// </summary>
    internal static unsafe double caz(CGeometria* e, double* o, double* p, double t, double x)
    {
        double A, B;
        A = p[1] - o[1];
        B = o[0] - p[0];
        double C = -(o[0] * A + o[1] * B);

        double D;
        // When o and p coincide the line is undefined, and the result is 0 instead of a division
        // by zero.
        if (A * A + B * B == 0)
            D = 0;
        else
            D = (A * t + B * x + C) / Math.Sqrt(A * A + B * B);
        return D;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cba(CGeometria* e, double* lineStart, double* lineEnd, double* point, double precision)
    {
        if (cbb(e, lineStart, lineEnd, point, precision) == 0)
            return false;

        double distpv, distpp;
        double distvp = cay(e, point, lineStart);
        distpp = cay(e, point, lineEnd);
        distpv = cay(e, lineStart, lineEnd);
        // On the segment, the distances to the two ends add up to its length. A point past an end,
        // such as (12,0) on (0,0)-(10,0), gives 12+2=14, which is outside 10 ± precision.
        if (distvp + distpp + precision > distpv && distvp + distpp - precision < distpv)
            return true;
        return false;
    }
    /// <summary>
    /// Returns 1 when point is within precision of the infinite line through the two ends, and 0
    /// otherwise.
    /// </summary>
    internal static unsafe sbyte cbb(CGeometria* e, double* lineStart, double* lineEnd, double* point, double precision)
    {
        double A, B, C;
        A = lineEnd[1] - lineStart[1];
        B = -(lineEnd[0] - lineStart[0]);
        C = lineStart[0] * (lineEnd[1] - lineStart[1]) - lineStart[1] * (lineEnd[0] - lineStart[0]);
        // This value is not normalised: it equals the true distance times the segment length. For
        // the segment (0,0)-(10,0) and point (5, 0.001) it is 0.01, so the effective tolerance
        // shrinks as segments get longer.
        double d = Math.Abs(A * point[0] + B * point[1] - C);
        if (d < precision)
        {
            return (sbyte)1;
        }
        else
        {
            return (sbyte)0;
        }
    }
}
