/*
 * Static helpers that act as the member functions of several MFC dialogs, property pages and one
 * property sheet, each taking the object as a raw pThis pointer and reading or writing its fields
 * at fixed byte offsets. Data-exchange helpers bind control IDs to those fields with range checks,
 * and message-map and runtime-class getters hand back maps and base classes. Button and page
 * handlers either flip enable states or run a page helper before forwarding to the MFC base OK,
 * kill-active or set-active handler. One guitar page hosts a WinForms table whose control site
 * pointer sits at offset 248 + 80; every handler fetches the table again through that pointer
 * before each access. A command dispatcher routes wParam codes to row add, insert and mark
 * handlers.
 */
using Ixrotra;

internal unsafe partial class Module1
{
    /// <summary>
    /// Returns whatever ksh returns as this transport page's message map, so routing for the page
    /// is defined there and not here.
    /// </summary>
    internal static AFX_MSGMAP* ksg(CVolumenConfigurarTransporte4* pThis)
    {
        return ksh();
    }
    internal static void ksj(CVolumenConfigurarTransporte4* pThis)
    {
        // Adds no validation or saving of its own; OK handling is exactly the base property page
        // behaviour.
        Mfc.CPropertyPage_OnOK((CPropertyPage*)pThis);
    }
    internal static CRuntimeClass* kuq()
    {
        return Mfc.CPropertyPage_GetThisClass();
    }
    internal static void kuv(CVolumenConfigurarTransporte5* pThis, CDataExchange* pDX)
    {
        // Attaches dialog control 8654 to the CWnd subobject embedded at offset 136, so later code
        // can drive that control through the member rather than through GetDlgItem.
        DDX_Control(pDX, 8654, (CWnd*)((nint)pThis + 136));
    }
    internal static AFX_MSGMAP* kuw(CVolumenConfigurarTransporte5* pThis)
    {
        return kux();
    }
    internal static void kvf(CVolumenEstadisticasDlg* pThis)
    {
        Mfc.CDialog_Destruct((CDialog*)pThis);
    }
    /// <summary>
    /// Exchanges no data; this dialog reads and draws its state through the helpers in kvm instead
    /// of through DDX.
    /// </summary>
    internal static void kvg(CVolumenEstadisticasDlg* pThis, CDataExchange* pDX)
    {
    }
    internal static AFX_MSGMAP* kvh(CVolumenEstadisticasDlg* pThis)
    {
        return kvi();
    }
    internal static void kvm(CVolumenEstadisticasDlg* pThis)
    {
        // kvl and kvk run before the drawing below, in that order.
        kvl(pThis);
        kvk(pThis);
        *(int*)((nint)pThis + 388) = (int)GetDlgItem((CWnd*)pThis, 9216);
        CDC* dc;
        CWnd* wnd = (CWnd*)*(int*)((nint)pThis + 388);
        *(int*)((nint)pThis + 384) = (int)Mfc.CDC_FromHandle(GetDC(*(int*)((nint)wnd + 32)));
        nlh(*(int*)((nint)pThis + 376), *(int*)((nint)pThis + 384));
        dc = (CDC*)*(int*)((nint)pThis + 384);
        // Runs only after nlh has finished with the context; the handle passed back is the one at
        // offset 4 of the CDC wrapper, paired with the same window handle that GetDC received.
        ReleaseDC(*(int*)((nint)wnd + 32), *(int*)((nint)dc + 4));
    }
    internal static void kvn(CVolumenEstadisticasDlg* pThis)
    {
        _SERIES* series;
        _SERIES* current = (_SERIES*)*(int*)((nint)pThis + 392);
        while (current != null)
        {
            void* deleted;
            // The successor at offset 8 must be read before the node is freed. For a list A then B
            // then null, the loop reads B, frees A, reads null, frees B and stops.
            _SERIES* next = (_SERIES*)*(int*)((nint)current + 8);
            series = current;
            if (series != null)
            {
                nna((CGraphSeries*)series);
                // The condition is constant, so every node that nna has processed is then passed
                // to delete.
                if ((1 & 1) != 0)
                {
                    delete((void*)series);
                }
                deleted = (void*)series;
            }
            else
            {
                deleted = null;
            }
            current = next;
        }
        *(int*)((nint)pThis + 392) = 0;
        Mfc.CDialog_OnOK((CDialog*)pThis);
    }
    internal static void kvr(CCalcularPKCota* pThis)
    {
        Mfc.CDialog_Destruct((CDialog*)pThis);
    }
    internal static void kvs(CCalcularPKCota* pThis, CDataExchange* pDX)
    {
    }
    internal static AFX_MSGMAP* kvt(CCalcularPKCota* pThis)
    {
        return kvu();
    }
    internal static int kvv(CCalcularPKCota* pThis, uint paso, int vengo)
    {
        // Ignores paso and vengo; the answer depends only on the global ConservarFocus, giving 1
        // when it is nonzero and 0 when it is zero.
        return ConservarFocus != 0 ? 1 : 0;
    }
    internal static void kvy(CCalcularPKCota* pThis)
    {
        // Focus goes to control 9042 first; the two messages below then act on that same edit
        // through its window handle at offset 32.
        Mfc.SetFocus(GetDlgItem((CWnd*)pThis, 9042));
        CEdit* edit = (CEdit*)GetDlgItem((CWnd*)pThis, 9042);
        // The 0 and -1 parameters are passed as the start and end of the range for this message.
        SendMessageW(*(int*)((nint)edit + 32), 177, 0, -1);
        SendMessageW(*(int*)((nint)edit + 32), 183, 0, 0);
    }
    internal static void kwa(CCalcularPKCota* pThis)
    {
        // Sends message 327 to control 9098 and keeps the returned integer at offset 128 before
        // kvz runs.
        HWND__* hWnd = (HWND__*)*(int*)((nint)GetDlgItem((CWnd*)pThis, 9098) + 32);
        *(int*)((nint)pThis + 128) = SendMessageW(hWnd, 327, 0, 0);
        kvz(pThis);
    }
    internal static void kwc(CCalcularPKCota* pThis, int x, int y)
    {
        // Default processing always runs first, even when the size checks below return early.
        Mfc.Default((CWnd*)pThis);
        // Centering is skipped when either dimension is zero or negative; for example, x = 0 with
        // y = 300 returns here.
        if (x <= 0 || y <= 0)
        {
            return;
        }
        // Only a zero flag byte at offset 144 lets the dialog recenter against the window pointer
        // stored at offset 136.
        if (*(byte*)((nint)pThis + 144) == 0)
        {
            CenterWindow((CWnd*)pThis, *(int*)((nint)pThis + 136));
        }
    }
    internal static CRuntimeClass* kwd()
    {
        // Unlike the page getters in this class, this one returns the property sheet runtime class
        // as the base.
        return Mfc.CPropertySheet_GetThisClass();
    }
    internal static AFX_MSGMAP* kwi(CConfigurarDibujarLongitudinales* pThis)
    {
        return kwj();
    }
    internal static void kwq(CConfigurarEdicionDinamica* pThis)
    {
        Mfc.CDialog_Destruct((CDialog*)pThis);
    }
    internal static void kwr(CConfigurarEdicionDinamica* pThis, CDataExchange* pDX)
    {
    }
    internal static AFX_MSGMAP* kws(CConfigurarEdicionDinamica* pThis)
    {
        return kwt();
    }
    internal static void kxf(CConfigurarEdicionDinamica* pThis)
    {
        // kxd runs before the dialog ends, and the code 3025 becomes the result that the modal
        // caller receives.
        kxd(pThis);
        Mfc.EndDialog((CDialog*)pThis, 3025);
    }
    internal static void kxj(CConfigurarGrafico* pThis)
    {
        Mfc.CDialog_Destruct((CDialog*)pThis);
    }
    internal static void kxk(CConfigurarGrafico* pThis, CDataExchange* pDX)
    {
        // Four doubles at offsets 120, 128, 136 and 144 come from edits 8936 to 8939. Each must
        // lie between 0.001 and 1000000, otherwise the exchange fails at that field.
        DDX_Text(pDX, 8936, (double*)((nint)pThis + 120));
        DDV_MinMaxDouble(pDX, (double*)((nint)pThis + 120), 0.001, 1000000.0);
        DDX_Text(pDX, 8937, (double*)((nint)pThis + 128));
        DDV_MinMaxDouble(pDX, (double*)((nint)pThis + 128), 0.001, 1000000.0);
        DDX_Text(pDX, 8938, (double*)((nint)pThis + 136));
        DDV_MinMaxDouble(pDX, (double*)((nint)pThis + 136), 0.001, 1000000.0);
        DDX_Text(pDX, 8939, (double*)((nint)pThis + 144));
        DDV_MinMaxDouble(pDX, (double*)((nint)pThis + 144), 0.001, 1000000.0);
        // Six byte fields at offsets 152 to 157 follow. Their 0 to 255 check spans every value a
        // byte can hold, so only the text conversion can reject input.
        DDX_Text(pDX, 8393, (byte*)((nint)pThis + 152));
        DDV_MinMaxByte(pDX, *(byte*)((nint)pThis + 152), 0, 255);
        DDX_Text(pDX, 8409, (byte*)((nint)pThis + 153));
        DDV_MinMaxByte(pDX, *(byte*)((nint)pThis + 153), 0, 255);
        DDX_Text(pDX, 8390, (byte*)((nint)pThis + 154));
        DDV_MinMaxByte(pDX, *(byte*)((nint)pThis + 154), 0, 255);
        DDX_Text(pDX, 8403, (byte*)((nint)pThis + 155));
        DDV_MinMaxByte(pDX, *(byte*)((nint)pThis + 155), 0, 255);
        DDX_Text(pDX, 8434, (byte*)((nint)pThis + 156));
        DDV_MinMaxByte(pDX, *(byte*)((nint)pThis + 156), 0, 255);
        DDX_Text(pDX, 8438, (byte*)((nint)pThis + 157));
        DDV_MinMaxByte(pDX, *(byte*)((nint)pThis + 157), 0, 255);
        // Four check box states are stored as ints at offsets 160, 164, 168 and 172.
        DDX_Check(pDX, 9032, (int*)((nint)pThis + 160));
        DDX_Check(pDX, 9033, (int*)((nint)pThis + 164));
        DDX_Check(pDX, 9034, (int*)((nint)pThis + 168));
        DDX_Check(pDX, 9035, (int*)((nint)pThis + 172));
    }
    internal static AFX_MSGMAP* kxl(CConfigurarGrafico* pThis)
    {
        return kxm();
    }
    internal static void kxo(CConfigurarGrafico* pThis)
    {
        int estado;
        // Flips the flag byte at offset 176, where zero becomes 1 and any nonzero becomes 0, then
        // applies the new flag to controls 8934 and 8936. 8936 is the edit for the double at
        // offset 120.
        if (*(byte*)((nint)pThis + 176) == 0)
        {
            estado = 1;
        }
        else
        {
            estado = 0;
        }
        *(sbyte*)((nint)pThis + 176) = (sbyte)estado;
        Mfc.EnableWindow(GetDlgItem((CWnd*)pThis, 8934), *(byte*)((nint)pThis + 176));
        Mfc.EnableWindow(GetDlgItem((CWnd*)pThis, 8936), *(byte*)((nint)pThis + 176));
    }
    internal static void kxp(CConfigurarGrafico* pThis)
    {
        int estado;
        // Same toggle for flag byte 177, which governs controls 8935 and 8937, the latter being
        // the edit for offset 128.
        if (*(byte*)((nint)pThis + 177) == 0)
        {
            estado = 1;
        }
        else
        {
            estado = 0;
        }
        *(sbyte*)((nint)pThis + 177) = (sbyte)estado;
        Mfc.EnableWindow(GetDlgItem((CWnd*)pThis, 8935), *(byte*)((nint)pThis + 177));
        Mfc.EnableWindow(GetDlgItem((CWnd*)pThis, 8937), *(byte*)((nint)pThis + 177));
    }
    internal static void kxq(CConfigurarGrafico* pThis)
    {
        int estado;
        // Same toggle for flag byte 178, which governs controls 8932 and 8938, the latter being
        // the edit for offset 136.
        if (*(byte*)((nint)pThis + 178) == 0)
        {
            estado = 1;
        }
        else
        {
            estado = 0;
        }
        *(sbyte*)((nint)pThis + 178) = (sbyte)estado;
        Mfc.EnableWindow(GetDlgItem((CWnd*)pThis, 8932), *(byte*)((nint)pThis + 178));
        Mfc.EnableWindow(GetDlgItem((CWnd*)pThis, 8938), *(byte*)((nint)pThis + 178));
    }
    internal static void kxr(CConfigurarGrafico* pThis)
    {
        int estado;
        // Same toggle for flag byte 179, which governs controls 8933 and 8939, the latter being
        // the edit for offset 144.
        if (*(byte*)((nint)pThis + 179) == 0)
        {
            estado = 1;
        }
        else
        {
            estado = 0;
        }
        *(sbyte*)((nint)pThis + 179) = (sbyte)estado;
        Mfc.EnableWindow(GetDlgItem((CWnd*)pThis, 8933), *(byte*)((nint)pThis + 179));
        Mfc.EnableWindow(GetDlgItem((CWnd*)pThis, 8939), *(byte*)((nint)pThis + 179));
    }
    internal static int kyd(CDefectoLongitudinal* pThis, _GUITARRA* pGuitarra)
    {
        // Counts the nodes by following the next pointer at offset 220. A null start returns 0,
        // and a chain of three nodes returns 3.
        int count = 0;
        while (pGuitarra != null)
        {
            count = count + 1;
            pGuitarra = (_GUITARRA*)*(int*)((nint)pGuitarra + 220);
        }
        return count;
    }
    internal static AFX_MSGMAP* kzc(CGraficoLongitudinal* pThis)
    {
        return kzd();
    }
    internal static void kzk(CImportarLongitudinalDibujado* pThis)
    {
        Mfc.CDialog_Destruct((CDialog*)pThis);
    }
    internal static void kzl(CImportarLongitudinalDibujado* pThis, CDataExchange* pDX)
    {
    }
    internal static AFX_MSGMAP* kzm(CImportarLongitudinalDibujado* pThis)
    {
        return kzn();
    }
    internal static void kzv(CInterseccionEje* pThis, CDataExchange* pDX)
    {
    }
    internal static AFX_MSGMAP* kzw(CInterseccionEje* pThis)
    {
        return kzx();
    }
    internal static void lak(CLonAddPKs* pThis, CDataExchange* pDX)
    {
        // Nine controls sit 84 bytes apart, from offset 116 to offset 788; laq toggles eight of
        // them.
        DDX_Control(pDX, 8524, (CWnd*)((nint)pThis + 116));
        DDX_Control(pDX, 8491, (CWnd*)((nint)pThis + 200));
        DDX_Control(pDX, 8303, (CWnd*)((nint)pThis + 284));
        DDX_Control(pDX, 8511, (CWnd*)((nint)pThis + 368));
        DDX_Control(pDX, 8497, (CWnd*)((nint)pThis + 452));
        DDX_Control(pDX, 8506, (CWnd*)((nint)pThis + 536));
        DDX_Control(pDX, 8501, (CWnd*)((nint)pThis + 620));
        DDX_Control(pDX, 8493, (CWnd*)((nint)pThis + 704));
        DDX_Control(pDX, 8486, (CWnd*)((nint)pThis + 788));
    }
    internal static AFX_MSGMAP* lal(CLonAddPKs* pThis)
    {
        return lam();
    }
    /// <summary>
    /// First enables the eight controls from offset 116 to 704 and then disables a subset chosen by
    /// modo. The control at offset 788 is never touched.
    /// </summary>
    internal static void laq(CLonAddPKs* pThis, int modo)
    {
        Mfc.EnableWindow((CWnd*)((nint)pThis + 368), 1);
        Mfc.EnableWindow((CWnd*)((nint)pThis + 452), 1);
        Mfc.EnableWindow((CWnd*)((nint)pThis + 536), 1);
        Mfc.EnableWindow((CWnd*)((nint)pThis + 620), 1);
        Mfc.EnableWindow((CWnd*)((nint)pThis + 704), 1);
        Mfc.EnableWindow((CWnd*)((nint)pThis + 284), 1);
        Mfc.EnableWindow((CWnd*)((nint)pThis + 200), 1);
        Mfc.EnableWindow((CWnd*)((nint)pThis + 116), 1);
        switch (modo)
        {
        // Mode 0 leaves only the controls at offsets 452 and 704 enabled.
        case 0:
            Mfc.EnableWindow((CWnd*)((nint)pThis + 368), 0);
            Mfc.EnableWindow((CWnd*)((nint)pThis + 536), 0);
            Mfc.EnableWindow((CWnd*)((nint)pThis + 620), 0);
            Mfc.EnableWindow((CWnd*)((nint)pThis + 284), 0);
            Mfc.EnableWindow((CWnd*)((nint)pThis + 200), 0);
            Mfc.EnableWindow((CWnd*)((nint)pThis + 116), 0);
            break;
        // Modes 1 and 4 disable all eight, leaving none of them enabled.
        case 1:
        case 4:
            Mfc.EnableWindow((CWnd*)((nint)pThis + 368), 0);
            Mfc.EnableWindow((CWnd*)((nint)pThis + 452), 0);
            Mfc.EnableWindow((CWnd*)((nint)pThis + 536), 0);
            Mfc.EnableWindow((CWnd*)((nint)pThis + 620), 0);
            Mfc.EnableWindow((CWnd*)((nint)pThis + 704), 0);
            Mfc.EnableWindow((CWnd*)((nint)pThis + 284), 0);
            Mfc.EnableWindow((CWnd*)((nint)pThis + 200), 0);
            Mfc.EnableWindow((CWnd*)((nint)pThis + 116), 0);
            break;
        // Mode 2 leaves offsets 116, 200, 284 and 536 enabled.
        case 2:
            Mfc.EnableWindow((CWnd*)((nint)pThis + 368), 0);
            Mfc.EnableWindow((CWnd*)((nint)pThis + 452), 0);
            Mfc.EnableWindow((CWnd*)((nint)pThis + 620), 0);
            Mfc.EnableWindow((CWnd*)((nint)pThis + 704), 0);
            break;
        // Mode 3 leaves offsets 368 and 620 enabled. Any other value, for example 5, skips every
        // case and keeps all eight enabled.
        case 3:
            Mfc.EnableWindow((CWnd*)((nint)pThis + 452), 0);
            Mfc.EnableWindow((CWnd*)((nint)pThis + 536), 0);
            Mfc.EnableWindow((CWnd*)((nint)pThis + 704), 0);
            Mfc.EnableWindow((CWnd*)((nint)pThis + 284), 0);
            Mfc.EnableWindow((CWnd*)((nint)pThis + 200), 0);
            Mfc.EnableWindow((CWnd*)((nint)pThis + 116), 0);
            break;
        }
    }
    internal static void lax(CLonCopiarPKs* pThis, CDataExchange* pDX)
    {
        DDX_Control(pDX, 8974, (CWnd*)((nint)pThis + 116));
        DDX_Control(pDX, 8955, (CWnd*)((nint)pThis + 200));
    }
    internal static AFX_MSGMAP* lay(CLonCopiarPKs* pThis)
    {
        return laz();
    }
    internal static CRuntimeClass* lbe()
    {
        return Mfc.CPropertyPage_GetThisClass();
    }
    internal static void lbj(CLonDibujarDiagramas* pThis, CDataExchange* pDX)
    {
        // The double at offset 144 may reach 100000000, while the one at offset 152 is capped ten
        // times lower at 10000000; both must be at least 0.001.
        DDX_Text(pDX, 8662, (double*)((nint)pThis + 144));
        DDV_MinMaxDouble(pDX, (double*)((nint)pThis + 144), 0.001, 100000000.0);
        DDX_Text(pDX, 8961, (double*)((nint)pThis + 152));
        DDV_MinMaxDouble(pDX, (double*)((nint)pThis + 152), 0.001, 10000000.0);
    }
    internal static AFX_MSGMAP* lbk(CLonDibujarDiagramas* pThis)
    {
        return lbl();
    }
    internal static CRuntimeClass* lcb()
    {
        return Mfc.CPropertyPage_GetThisClass();
    }
    internal static void lcg(CLonDibujarGeneral* pThis, CDataExchange* pDX)
    {
    }
    internal static AFX_MSGMAP* lch(CLonDibujarGeneral* pThis)
    {
        return lci();
    }
    internal static void lct(CLonDibujarGeneral* pThis)
    {
        // ldc runs before the parent property sheet, found through this page's window handle, is
        // ended with code 3025.
        ldc(pThis);
        HWND__* hWnd = (HWND__*)*(int*)((nint)pThis + 32);
        EndDialog((CPropertySheet*)Mfc.FromHandle(GetParent(hWnd)), 3025);
    }
    internal static void lcu(CLonDibujarGeneral* pThis)
    {
        ldc(pThis);
        Mfc.CPropertyPage_OnOK((CPropertyPage*)pThis);
    }
    internal static int ldb(CLonDibujarGeneral* pThis)
    {
        // ldd runs when the page becomes active, while ldc runs on OK, on leaving the page and on
        // the 3025 close, so the two calls bracket each visit to the page.
        ldd(pThis);
        return Mfc.CPropertyPage_OnSetActive((CPropertyPage*)pThis);
    }
    internal static int lde(CLonDibujarGeneral* pThis)
    {
        ldc(pThis);
        return Mfc.CPropertyPage_OnKillActive((CPropertyPage*)pThis);
    }
    internal static CRuntimeClass* ldh()
    {
        return Mfc.CPropertyPage_GetThisClass();
    }
    internal static void ldl(Microsoft.VisualC.MFC.ol* aa)
    {
        // Runs the CWnd destructor on the hosting wrapper; the wrapper is treated as a CWnd for
        // this call.
        Mfc.CWnd_Destruct((CWnd*)aa);
    }
    internal static void ldn(CLonDibujarGuitarra* pThis, CDataExchange* pDX)
    {
        DDX_Control(pDX, 8955, (CWnd*)((nint)pThis + 164));
        // Besides the ordinary control 8955, this page hosts control 10383 in the wrapper at
        // offset 248, created on demand by lez.
        lez(pDX, 10383, (Microsoft.VisualC.MFC.ol*)((nint)pThis + 248));
    }
    internal static AFX_MSGMAP* ldo(CLonDibujarGuitarra* pThis)
    {
        return ldp();
    }
    internal static void ldr(CLonDibujarGuitarra* pThis)
    {
        int habilitar0;
        int habilitar1;
        int habilitar2;
        int habilitar3;
        int habilitar4;
        int habilitar5;
        int habilitar6;
        int habilitar7;
        int habilitar8;
        int habilitar9;
        int habilitar10;
        int habilitar11;
        int habilitar12;
        int habilitar13;
        int habilitar14;
        int habilitar15;
        // All sixteen controls follow one rule: each is enabled when the int at offset 332 is
        // nonzero and disabled when it is zero. Every habilitar variable holds that same result.
        if (*(int*)((nint)pThis + 332) != 0)
        {
            habilitar0 = 1;
        }
        else
        {
            habilitar0 = 0;
        }
        Mfc.EnableWindow(GetDlgItem((CWnd*)pThis, 10383), habilitar0);
        if (*(int*)((nint)pThis + 332) != 0)
        {
            habilitar1 = 1;
        }
        else
        {
            habilitar1 = 0;
        }
        Mfc.EnableWindow(GetDlgItem((CWnd*)pThis, 8691), habilitar1);
        if (*(int*)((nint)pThis + 332) != 0)
        {
            habilitar2 = 1;
        }
        else
        {
            habilitar2 = 0;
        }
        Mfc.EnableWindow(GetDlgItem((CWnd*)pThis, 8699), habilitar2);
        if (*(int*)((nint)pThis + 332) != 0)
        {
            habilitar3 = 1;
        }
        else
        {
            habilitar3 = 0;
        }
        Mfc.EnableWindow(GetDlgItem((CWnd*)pThis, 8382), habilitar3);
        if (*(int*)((nint)pThis + 332) != 0)
        {
            habilitar4 = 1;
        }
        else
        {
            habilitar4 = 0;
        }
        Mfc.EnableWindow(GetDlgItem((CWnd*)pThis, 8383), habilitar4);
        if (*(int*)((nint)pThis + 332) != 0)
        {
            habilitar5 = 1;
        }
        else
        {
            habilitar5 = 0;
        }
        Mfc.EnableWindow(GetDlgItem((CWnd*)pThis, 8384), habilitar5);
        if (*(int*)((nint)pThis + 332) != 0)
        {
            habilitar6 = 1;
        }
        else
        {
            habilitar6 = 0;
        }
        Mfc.EnableWindow(GetDlgItem((CWnd*)pThis, 8385), habilitar6);
        if (*(int*)((nint)pThis + 332) != 0)
        {
            habilitar7 = 1;
        }
        else
        {
            habilitar7 = 0;
        }
        Mfc.EnableWindow(GetDlgItem((CWnd*)pThis, 8386), habilitar7);
        if (*(int*)((nint)pThis + 332) != 0)
        {
            habilitar8 = 1;
        }
        else
        {
            habilitar8 = 0;
        }
        Mfc.EnableWindow(GetDlgItem((CWnd*)pThis, 8487), habilitar8);
        if (*(int*)((nint)pThis + 332) != 0)
        {
            habilitar9 = 1;
        }
        else
        {
            habilitar9 = 0;
        }
        Mfc.EnableWindow(GetDlgItem((CWnd*)pThis, 8410), habilitar9);
        if (*(int*)((nint)pThis + 332) != 0)
        {
            habilitar10 = 1;
        }
        else
        {
            habilitar10 = 0;
        }
        Mfc.EnableWindow(GetDlgItem((CWnd*)pThis, 9042), habilitar10);
        if (*(int*)((nint)pThis + 332) != 0)
        {
            habilitar11 = 1;
        }
        else
        {
            habilitar11 = 0;
        }
        Mfc.EnableWindow(GetDlgItem((CWnd*)pThis, 9043), habilitar11);
        if (*(int*)((nint)pThis + 332) != 0)
        {
            habilitar12 = 1;
        }
        else
        {
            habilitar12 = 0;
        }
        Mfc.EnableWindow(GetDlgItem((CWnd*)pThis, 9044), habilitar12);
        if (*(int*)((nint)pThis + 332) != 0)
        {
            habilitar13 = 1;
        }
        else
        {
            habilitar13 = 0;
        }
        Mfc.EnableWindow(GetDlgItem((CWnd*)pThis, 9045), habilitar13);
        if (*(int*)((nint)pThis + 332) != 0)
        {
            habilitar14 = 1;
        }
        else
        {
            habilitar14 = 0;
        }
        Mfc.EnableWindow(GetDlgItem((CWnd*)pThis, 9046), habilitar14);
        if (*(int*)((nint)pThis + 332) != 0)
        {
            habilitar15 = 1;
        }
        else
        {
            habilitar15 = 0;
        }
        Mfc.EnableWindow(GetDlgItem((CWnd*)pThis, 8660), habilitar15);
    }
    internal static void led(CLonDibujarGuitarra* pThis)
    {
        ldv(pThis);
        Mfc.CPropertyPage_OnOK((CPropertyPage*)pThis);
    }
    internal static int len(CLonDibujarGuitarra* pThis)
    {
        ldv(pThis);
        return Mfc.CPropertyPage_OnKillActive((CPropertyPage*)pThis);
    }
    internal static void lep(CLonDibujarGuitarra* pThis)
    {
        TableDibujarGuitarra tabla = null;
        TableDibujarGuitarra tablaFilas = null;
        // Does nothing while the int at offset 332 is zero; every table handler below shares this
        // guard.
        if (*(int*)((nint)pThis + 332) == 0)
        {
            return;
        }
        // The table is reached through the site pointer at offset 80 of the wrapper at 248. A zero
        // pointer yields a null table, and the next member access throws.
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)pThis + 248 + 80);
        tabla = site != null ? (TableDibujarGuitarra)iun(site) : null;
        // Rows.Add appends a row and returns its index; with three existing rows it returns 3, and
        // row 3, column 0 becomes the current cell.
        int fila = tabla.dataGridView1.Rows.Add();
        site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)pThis + 248 + 80);
        tablaFilas = site != null ? (TableDibujarGuitarra)iun(site) : null;
        site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)pThis + 248 + 80);
        tabla = site != null ? (TableDibujarGuitarra)iun(site) : null;
        tabla.dataGridView1.CurrentCell = tablaFilas.dataGridView1.Rows[fila].Cells[0];
    }
    internal static void leq(CLonDibujarGuitarra* pThis)
    {
        TableDibujarGuitarra tabla = null;
        TableDibujarGuitarra tablaFilas = null;
        if (*(int*)((nint)pThis + 332) == 0)
        {
            return;
        }
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)pThis + 248 + 80);
        TableDibujarGuitarra tablaActual = site != null ? (TableDibujarGuitarra)iun(site) : null;
        int fila;
        // Inserts above the current row, or at row 0 when there is no current cell.
        if (tablaActual.dataGridView1.CurrentCell == null)
        {
            fila = 0;
        }
        else
        {
            site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)pThis + 248 + 80);
            fila = (site != null ? (TableDibujarGuitarra)iun(site) : null).dataGridView1.CurrentCell.RowIndex;
        }
        site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)pThis + 248 + 80);
        TableDibujarGuitarra tablaInsertar = site != null ? (TableDibujarGuitarra)iun(site) : null;
        // With the current cell on row 2, a blank row goes in at index 2 and the old row 2 moves
        // to 3. Focus then lands on the new row's first cell.
        tablaInsertar.dataGridView1.Rows.Insert(fila, 1);
        site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)pThis + 248 + 80);
        tablaFilas = site != null ? (TableDibujarGuitarra)iun(site) : null;
        site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)pThis + 248 + 80);
        tabla = site != null ? (TableDibujarGuitarra)iun(site) : null;
        tabla.dataGridView1.CurrentCell = tablaFilas.dataGridView1.Rows[fila].Cells[0];
    }
    internal static void les(CLonDibujarGuitarra* pThis)
    {
        TableDibujarGuitarra tabla;
        if (*(int*)((nint)pThis + 332) == 0)
        {
            return;
        }
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)pThis + 248 + 80);
        tabla = site != null ? (TableDibujarGuitarra)iun(site) : null;
        // Counts the selected rows first and exits when there are none, then writes the string
        // "True", not a boolean, into the "cver" cell of each selected row.
        int seleccionadas = tabla.dataGridView1.Rows.GetRowCount(System.Windows.Forms.DataGridViewElementStates.Selected);
        if (seleccionadas == 0)
        {
            return;
        }
        for (int i = 0; i < seleccionadas; i++)
        {
            site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)pThis + 248 + 80);
            tabla = site != null ? (TableDibujarGuitarra)iun(site) : null;
            tabla.dataGridView1.SelectedRows[i].Cells["cver"].Value = "True";
        }
    }
    internal static void leu(CLonDibujarGuitarra* pThis)
    {
        TableDibujarGuitarra tabla;
        if (*(int*)((nint)pThis + 332) == 0)
        {
            return;
        }
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)pThis + 248 + 80);
        tabla = site != null ? (TableDibujarGuitarra)iun(site) : null;
        // Mirror of les that writes the string "False" into the "cver" cell of each selected row.
        int seleccionadas = tabla.dataGridView1.Rows.GetRowCount(System.Windows.Forms.DataGridViewElementStates.Selected);
        if (seleccionadas == 0)
        {
            return;
        }
        for (int i = 0; i < seleccionadas; i++)
        {
            site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)pThis + 248 + 80);
            tabla = site != null ? (TableDibujarGuitarra)iun(site) : null;
            tabla.dataGridView1.SelectedRows[i].Cells["cver"].Value = "False";
        }
    }
    internal static int lev(CLonDibujarGuitarra* pThis, uint wParam, int lParam)
    {
        // Routes command codes to handlers: 1 to ler, 2 to leq (insert), 3 to lep (append), 8 to
        // lej, 9 to lek, 10 to lem, 11 to les (mark True), 12 to leu (mark False), 13 to lel and
        // 14 to lew. Codes 4 to 7 and any unlisted code do nothing.
        switch (checked((long)wParam))
        {
        case 1L:
            ler(pThis);
            break;
        case 2L:
            leq(pThis);
            break;
        case 3L:
            lep(pThis);
            break;
        case 4L:
            break;
        case 5L:
            break;
        case 6L:
            break;
        case 7L:
            break;
        case 8L:
            lej(pThis);
            break;
        case 9L:
            lek(pThis);
            break;
        case 10L:
            lem(pThis);
            break;
        case 11L:
            les(pThis);
            break;
        case 12L:
            leu(pThis);
            break;
        case 13L:
            lel(pThis);
            break;
        case 14L:
            lew(pThis);
            break;
        }
        // Returns 0 whichever handler ran.
        return 1 - 1;
    }
    internal static void lew(CLonDibujarGuitarra* pThis)
    {
        if (*(int*)((nint)pThis + 332) == 0)
        {
            return;
        }
        // The steps run in a fixed order: lei first, then nut on the geometry object at offset 336
        // with the int at offset 332 plus 216 and true, then leh.
        lei(pThis);
        nut((CGeometria*)((nint)pThis + 336), *(int*)((nint)pThis + 332) + 216, true);
        leh(pThis);
    }
    internal static void lex(CLonDibujarGuitarra* pThis, uint nState, CWnd* pWndOther, int bMinimized)
    {
        TableDibujarGuitarra tabla = null;
        TableDibujarGuitarra tablaFilas = null;
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)pThis + 248 + 80);
        TableDibujarGuitarra tablaEstado = site != null ? (TableDibujarGuitarra)iun(site) : null;
        // When the table's editando is -1 or lower, the current cell is left as it is.
        if (tablaEstado.editando >= 0)
        {
            site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)pThis + 248 + 80);
            TableDibujarGuitarra tablaCelda = site != null ? (TableDibujarGuitarra)iun(site) : null;
            if (tablaCelda.dataGridView1.CurrentCell != null)
            {
                site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)pThis + 248 + 80);
                TableDibujarGuitarra tablaEditando = site != null ? (TableDibujarGuitarra)iun(site) : null;
                int columna;
                // Moves the current cell within its row: editando 0 selects column 1, and any
                // positive value selects column 0. With the cursor on row 4 and editando 0, the
                // cell becomes row 4, column 1.
                if (tablaEditando.editando == 0)
                {
                    columna = 1;
                }
                else
                {
                    columna = 0;
                }
                site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)pThis + 248 + 80);
                TableDibujarGuitarra tablaFila = site != null ? (TableDibujarGuitarra)iun(site) : null;
                site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)pThis + 248 + 80);
                tablaFilas = site != null ? (TableDibujarGuitarra)iun(site) : null;
                site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)pThis + 248 + 80);
                tabla = site != null ? (TableDibujarGuitarra)iun(site) : null;
                tabla.dataGridView1.CurrentCell = tablaFilas.dataGridView1.Rows[tablaFila.dataGridView1.CurrentCell.RowIndex].Cells[columna];
            }
        }
        // Default activation processing runs after the cell move, including when no move happened.
        Mfc.Default((CWnd*)pThis);
    }
    internal static void lez(CDataExchange* pDX, int nIDC, Microsoft.VisualC.MFC.ol* control)
    {
        // Short-circuits so that lfb is asked to create the control only when the wrapper has
        // neither a window handle at offset 32 nor a control IUnknown. The int at offset 4 of pDX
        // is passed along, and a zero result from lfb aborts the exchange with a not-supported
        // exception.
        if (*(int*)((nint)control + 32) == 0 && Mfc.GetControlUnknown((CWnd*)control) == null && lfb(control, 0, nIDC, *(int*)((nint)pDX + 4)) == 0)
        {
            AfxThrowNotSupportedException();
        }
    }
    internal static HWND__* lfc(Microsoft.VisualC.MFC.ol* pThis)
    {
        TableDibujarGuitarra tabla = null;
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)pThis + 80);
        tabla = site != null ? (TableDibujarGuitarra)iun(site) : null;
        // The hosted table's own Windows Forms handle serves as the wrapper's window; the site is
        // read at offset 80 of the wrapper itself.
        return (HWND__*)tabla.Handle.ToPointer();
    }
    internal static CRuntimeClass* lff()
    {
        return Mfc.CPropertyPage_GetThisClass();
    }
    internal static void lfk(CLonDibujarParabolas* pThis, CDataExchange* pDX)
    {
        // The double at offset 160 is capped at 100000, and the one at offset 168 at 10000000;
        // both have a floor of 0.001.
        DDX_Text(pDX, 8657, (double*)((nint)pThis + 160));
        DDV_MinMaxDouble(pDX, (double*)((nint)pThis + 160), 0.001, 100000.0);
        DDX_Text(pDX, 8660, (double*)((nint)pThis + 168));
        DDV_MinMaxDouble(pDX, (double*)((nint)pThis + 168), 0.001, 10000000.0);
    }
    internal static AFX_MSGMAP* lfl(CLonDibujarParabolas* pThis)
    {
        return lfm();
    }
    internal static CRuntimeClass* lgl()
    {
        return Mfc.CPropertyPage_GetThisClass();
    }
    internal static void lgq(CLonDibujarPKsCotas* pThis, CDataExchange* pDX)
    {
        // Three floats at offsets 160, 164 and 168 come from edits 9042 to 9044, each limited to
        // the range 0.001 to 1000000.
        DDX_Text(pDX, 9042, (float*)((nint)pThis + 160));
        DDV_MinMaxFloat(pDX, (float*)((nint)pThis + 160), 0.001f, 1000000.0f);
        DDX_Text(pDX, 9043, (float*)((nint)pThis + 164));
        DDV_MinMaxFloat(pDX, (float*)((nint)pThis + 164), 0.001f, 1000000.0f);
        DDX_Text(pDX, 9044, (float*)((nint)pThis + 168));
        DDV_MinMaxFloat(pDX, (float*)((nint)pThis + 168), 0.001f, 1000000.0f);
    }
    internal static AFX_MSGMAP* lgr(CLonDibujarPKsCotas* pThis)
    {
        return lgs();
    }
    internal static CRuntimeClass* lgy()
    {
        return Mfc.CPropertyPage_GetThisClass();
    }
    internal static void lhc(Microsoft.VisualC.MFC.ou* aa)
    {
        Mfc.CWnd_Destruct((CWnd*)aa);
    }
    internal static void lhe(CLonDibujarTextos* pThis, CDataExchange* pDX)
    {
        // Control 10382 is hosted in the wrapper at offset 140 and is brought in through lhq
        // rather than through DDX_Control.
        lhq(pDX, 10382, (Microsoft.VisualC.MFC.ou*)((nint)pThis + 140));
    }
    internal static AFX_MSGMAP* lhf(CLonDibujarTextos* pThis)
    {
        return lhg();
    }
}
