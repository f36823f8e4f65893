internal partial class Module1
{
    /// <summary>
    /// Copies the item that matches the dialog's current mode (the integer at offset 2924) into the
    /// clipboard helper embedded at offset 3400. Mode 0 and any value other than 1, 2 or 3 do
    /// nothing.
    /// </summary>
    internal unsafe static void CalculoSeccionTipoDlgOnEditCopy(CCalculoSeccionTipoDlg* dialog)
    {
        switch (*(int*)((nint)dialog + 2924))
        {
            case 0:
                break;
            case 1:
                {
                    // Mode 1 asks the tree control whose handle is stored at offset 3832 for an
                    // item, then looks for that item among four item handles stored at offsets
                    // 2832 through 2844.
                    _TREEITEM* selectedItem = (_TREEITEM*)SendMessageW((HWND__*)*(int*)((nint)dialog + 3800 + 32), 4362u, 9u, 0);
                    int index = 1;
                    // The loop stops at the first match. If nothing matches, index ends at 5 and
                    // the copy is skipped. For example, a match at offset 2836 leaves index at 2.
                    while (index <= 4 && (nint)selectedItem != *(int*)((nint)dialog + 2828 + index * 4))
                    {
                        index++;
                    }
                    if (index > 4)
                        break;
                    // Turns the 1-based slot into a 0-based index into 48-byte records that start
                    // at offset 1312. Index 1 reads the interval pointer at 1312 + 48 + 44 = 1404.
                    index--;
                    jnd((CEdicionPortapapeles*)((byte*)dialog + 3400), 2, (_INTERVALO*)*(int*)((nint)dialog + 1312 + index * 48 + 44));
                    break;
                }
            case 2:
                // Mode 2 copies the interval pointer held at offset 3228 with kind 1. Mode 1
                // passes kind 2 for the same overload.
                jnd((CEdicionPortapapeles*)((byte*)dialog + 3400), 1, (_INTERVALO*)*(int*)((nint)dialog + 3228));
                break;
            case 3:
                // Mode 3 copies a _TRAMOS pointer through the other jnd overload.
                jnd((CEdicionPortapapeles*)((byte*)dialog + 3400), (_TRAMOS*)*(int*)((nint)dialog + 3232));
                break;
        }
    }

    /// <summary>
    /// Does the same copy as CalculoSeccionTipoDlgOnEditCopy for modes 2 and 3, then calls a second
    /// routine. Mode 1 has no branch here, so cut does nothing while the tree item is the
    /// selection.
    /// </summary>
    internal unsafe static void CalculoSeccionTipoDlgOnEditCut(CCalculoSeccionTipoDlg* dialog)
    {
        switch (*(int*)((nint)dialog + 2924))
        {
            case 0:
                break;
            case 2:
                jnd((CEdicionPortapapeles*)((byte*)dialog + 3400), 1, (_INTERVALO*)*(int*)((nint)dialog + 3228));
                // The clipboard copy runs first, so it reads the interval before jlw acts on the
                // dialog.
                jlw(dialog);
                break;
            case 3:
                jnd((CEdicionPortapapeles*)((byte*)dialog + 3400), (_TRAMOS*)*(int*)((nint)dialog + 3232));
                // As in mode 2, jme runs only after the _TRAMOS pointer has been copied.
                jme(dialog);
                break;
        }
    }

    internal unsafe static void TableSeccionTipo3ControlDestructor(Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TableSeccionTipo3>* control)
    {
        Mfc.CWnd_Destruct((CWnd*)control);
    }

    internal unsafe static void TipoConfiguracionDestructor(CTipoConfiguracion* dialog)
    {
        Mfc.CDialog_Destruct((CDialog*)dialog);
    }

    internal unsafe static void TableVerErroresControlDestructor(Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TableVerErroresSeccionTipo>* control)
    {
        Mfc.CWnd_Destruct((CWnd*)control);
    }

    internal unsafe static void StpEscalarDlgDestructor(CStpEscalarDlg* dialog)
    {
        Mfc.CDialog_Destruct((CDialog*)dialog);
    }

    /// <summary>
    /// Creates the hosted managed table only once. Creation happens only when the integer at offset
    /// 32 is zero (DibLin2CloseSheet reads the same offset as a window handle) and no control
    /// unknown exists yet.
    /// </summary>
    internal unsafe static void DdxTableSeccionTipo1Control(CDataExchange* pDX, int nIDC, Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TableSeccionTipo1>* control)
    {
        // The parent passed to CreateManagedControl is the integer at offset 4 of the
        // data-exchange object. A zero return from creation throws through
        // AfxThrowNotSupportedException.
        if (*(int*)((nint)control + 32) == 0 && Mfc.GetControlUnknown((CWnd*)control) == null && CreateManagedControl(control, 0u, nIDC, *(int*)((nint)pDX + 4)) == 0)
            AfxThrowNotSupportedException();
    }

    /// <summary>
    /// Gets the managed control from the site pointer at offset 80 and returns its Handle as a
    /// native window handle. Reading Handle on a WinForms control creates the handle if it does not
    /// exist yet.
    /// </summary>
    internal unsafe static HWND__* GetTableSeccionTipo1SafeHwnd(Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TableSeccionTipo1>* control)
    {
        global::Ixrotra.TableSeccionTipo1 tableSeccionTipo = null;
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)control + 80);
        if (site != null)
            tableSeccionTipo = (global::Ixrotra.TableSeccionTipo1)iun(site);
        return (HWND__*)tableSeccionTipo.Handle.ToPointer();
    }

    /// <summary>
    /// Ignores the link it is given and unwinds the current MFC exception context with
    /// AfxTryCleanup.
    /// </summary>
    internal unsafe static void ExceptionLinkDestructor(AFX_EXCEPTION_LINK* link)
    {
        AfxTryCleanup();
    }

    /// <summary>
    /// Binds the managed table that sits at offset 116 of the dialog to its dialog item.
    /// </summary>
    internal unsafe static void EditarPeraltesDoDataExchange(CEditarPeraltes* dialog, CDataExchange* pDX)
    {
        DdxTableSeccionTipo3Control(pDX, 8967, (Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TableSeccionTipo3>*)((byte*)dialog + 116));
    }

    internal unsafe static AFX_MSGMAP* EditarPeraltesGetMessageMap(CEditarPeraltes* dialog)
    {
        return jop();
    }

    internal unsafe static void TableSeccionTipo4ControlDestructor(Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TableSeccionTipo4>* control)
    {
        Mfc.CWnd_Destruct((CWnd*)control);
    }

    /// <summary>
    /// Looks up a value by distance in a singly linked list. Each node holds a key double at offset
    /// 8, a value double at offset 16 and a next pointer at offset 24.
    /// </summary>
    internal unsafe static double EditarPeraltesGetPeralte(CEditarPeraltes* dialog, CTPeraltes* first, double distance)
    {
        double result;
        CTPeraltes* previous = first;
        // With no list the result is 2.0. With a single node the result is that node's own value.
        if (first == null || *(int*)((nint)first + 24) == 0)
        {
            result = ((first == null) ? 2.0 : (*(double*)((nint)previous + 16)));
        }
        else
        {
            // The search starts at the second node, so the head's value is never returned while
            // the list has more than one node.
            CTPeraltes* current = (CTPeraltes*)*(int*)((nint)previous + 24);
            // Moves forward while a later node exists and the absolute key is below the absolute
            // distance. With keys 0, 10 and 20 and a distance of 15 it stops on the key-20 node.
            // With a distance of 5 it stops on the key-10 node. The last node is returned for any
            // larger distance.
            while (*(int*)((nint)current + 24) != 0 && global::System.Math.Abs(*(double*)((nint)current + 8)) < global::System.Math.Abs(distance))
            {
                previous = (CTPeraltes*)*(int*)((nint)previous + 24);
                current = (CTPeraltes*)*(int*)((nint)current + 24);
            }
            result = *(double*)((nint)current + 16);
        }
        return result;
    }

    internal unsafe static void EditarPeraltesOnOK(CEditarPeraltes* dialog)
    {
        Mfc.CDialog_OnOK((CDialog*)dialog);
    }

    /// <summary>
    /// Sends the table's command codes 1, 2 and 3 to three dialog routines. Other codes are
    /// ignored, and the handler always returns 0.
    /// </summary>
    internal unsafe static int EditarPeraltesOnTableCommand(CEditarPeraltes* dialog, uint wParam, int lParam)
    {
        switch (wParam)
        {
            case 1:
                jpd(dialog);
                break;
            case 2:
                jpc(dialog);
                break;
            case 3:
                jpb(dialog);
                break;
        }
        return 0;
    }

    /// <summary>
    /// When the dialog is activated while the table reports an editing column (editando &gt;= 0),
    /// the grid's current cell moves to the other column of the same row. Moving the current cell
    /// makes the grid leave the cell being edited.
    /// </summary>
    internal unsafe static void EditarPeraltesOnActivate(CEditarPeraltes* dialog, uint nState, CWnd* pWndOther, int bMinimized)
    {
        global::Ixrotra.TableSeccionTipo3 table = null;
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dialog + 116 + 80);
        if (site != null)
            table = (global::Ixrotra.TableSeccionTipo3)iun(site);
        if (table.editando >= 0 && table.dataGridView1.CurrentCell != null)
        {
            // With editando 0 the current cell moves to column 1. Any positive value moves it to
            // column 0.
            int columnIndex = ((table.editando == 0) ? 1 : 0);
            table.dataGridView1.CurrentCell = table.dataGridView1.Rows[table.dataGridView1.CurrentCell.RowIndex].Cells[columnIndex];
        }
        // Default message processing still runs after the cell change.
        Mfc.Default((CWnd*)dialog);
    }

    /// <summary>
    /// Same create-once logic as DdxTableSeccionTipo1Control, for the type-3 table.
    /// </summary>
    internal unsafe static void DdxTableSeccionTipo3Control(CDataExchange* pDX, int nIDC, Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TableSeccionTipo3>* control)
    {
        if (*(int*)((nint)control + 32) == 0 && Mfc.GetControlUnknown((CWnd*)control) == null && CreateManagedControl(control, 0u, nIDC, *(int*)((nint)pDX + 4)) == 0)
            AfxThrowNotSupportedException();
    }

    /// <summary>
    /// Returns null when the site pointer at offset 80 is zero. Callers must check the result
    /// before using it.
    /// </summary>
    internal unsafe static global::Ixrotra.TableSeccionTipo3 GetTableSeccionTipo3(Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TableSeccionTipo3>* control)
    {
        global::Ixrotra.TableSeccionTipo3 result = null;
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)control + 80);
        if (site != null)
            result = (global::Ixrotra.TableSeccionTipo3)iun(site);
        return result;
    }

    /// <summary>
    /// Like GetTableSeccionTipo1SafeHwnd, for the type-3 table.
    /// </summary>
    internal unsafe static HWND__* GetTableSeccionTipo3SafeHwnd(Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TableSeccionTipo3>* control)
    {
        global::Ixrotra.TableSeccionTipo3 tableSeccionTipo = null;
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)control + 80);
        if (site != null)
            tableSeccionTipo = (global::Ixrotra.TableSeccionTipo3)iun(site);
        return (HWND__*)tableSeccionTipo.Handle.ToPointer();
    }

    /// <summary>
    /// Exchanges the type-2 table, a control subclassed at offset 200, two string fields and a
    /// check box.
    /// </summary>
    internal unsafe static void EditarTramosDoDataExchange(CEditarTramos* dialog, CDataExchange* pDX)
    {
        DdxTableSeccionTipo2Control(pDX, 9532, (Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TableSeccionTipo2>*)((byte*)dialog + 116));
        DDX_Control(pDX, 10392, (CWnd*)((byte*)dialog + 200));
        DDX_Text(pDX, 10393, (ATL.bo*)((byte*)dialog + 400));
        DDX_Text(pDX, 8844, (ATL.bo*)((byte*)dialog + 404));
        // Limits the string at offset 404 to 25 characters. This check sits directly after the
        // DDX_Text for the same field so that it validates that value.
        DDV_MaxChars(pDX, (ATL.bo*)((byte*)dialog + 404), 25);
        DDX_Check(pDX, 8846, (int*)((byte*)dialog + 408));
    }

    internal unsafe static AFX_MSGMAP* EditarTramosGetMessageMap(CEditarTramos* dialog)
    {
        return jpv();
    }

    /// <summary>
    /// The OK, Cancel and Close handlers share one order of steps: jpz runs, the buffer pointed to
    /// by offset 436 is freed, and only then does the base close. Setting the pointer to zero after
    /// free means a later handler frees a null pointer, which free treats as a no-op.
    /// </summary>
    internal unsafe static void EditarTramosOnOK(CEditarTramos* dialog)
    {
        jpz(dialog);
        free((void*)*(int*)((byte*)dialog + 436));
        *(int*)((byte*)dialog + 436) = 0;
        Mfc.CDialog_OnOK((CDialog*)dialog);
    }

    internal unsafe static void EditarTramosOnCancel(CEditarTramos* dialog)
    {
        jpz(dialog);
        free((void*)*(int*)((byte*)dialog + 436));
        *(int*)((byte*)dialog + 436) = 0;
        Mfc.CDialog_OnCancel((CDialog*)dialog);
    }

    internal unsafe static void EditarTramosOnClose(CEditarTramos* dialog)
    {
        jpz(dialog);
        free((void*)*(int*)((byte*)dialog + 436));
        *(int*)((byte*)dialog + 436) = 0;
        OnClose((CWnd*)dialog);
    }

    /// <summary>
    /// izj gets the value at offset 420 and the address of the grid pointer at offset 416, so it
    /// can replace that pointer. jqk then runs. jqj runs only if the pointer is non-zero after izj,
    /// so an empty grid skips it.
    /// </summary>
    internal unsafe static void EditarTramosRefresh(CEditarTramos* dialog)
    {
        izj(*(int*)((byte*)dialog + 420), (_GRID**)((byte*)dialog + 416));
        jqk(dialog);
        if (*(int*)((byte*)dialog + 416) != 0)
        {
            jqj(dialog);
        }
    }

    /// <summary>
    /// Same activation handling as EditarPeraltesOnActivate, for the type-2 table.
    /// </summary>
    internal unsafe static void EditarTramosOnActivate(CEditarTramos* dialog, uint nState, CWnd* pWndOther, int bMinimized)
    {
        global::Ixrotra.TableSeccionTipo2 table = null;
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dialog + 116 + 80);
        if (site != null)
            table = (global::Ixrotra.TableSeccionTipo2)iun(site);
        if (table.editando >= 0 && table.dataGridView1.CurrentCell != null)
        {
            int columnIndex = ((table.editando == 0) ? 1 : 0);
            table.dataGridView1.CurrentCell = table.dataGridView1.Rows[table.dataGridView1.CurrentCell.RowIndex].Cells[columnIndex];
        }
        Mfc.Default((CWnd*)dialog);
    }

    /// <summary>
    /// Same create-once logic as DdxTableSeccionTipo1Control, for the type-2 table.
    /// </summary>
    internal unsafe static void DdxTableSeccionTipo2Control(CDataExchange* pDX, int nIDC, Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TableSeccionTipo2>* control)
    {
        if (*(int*)((nint)control + 32) == 0 && Mfc.GetControlUnknown((CWnd*)control) == null && CreateManagedControl(control, 0u, nIDC, *(int*)((nint)pDX + 4)) == 0)
            AfxThrowNotSupportedException();
    }

    /// <summary>
    /// Returns null when there is no site, like GetTableSeccionTipo3.
    /// </summary>
    internal unsafe static global::Ixrotra.TableSeccionTipo2 GetTableSeccionTipo2(Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TableSeccionTipo2>* control)
    {
        global::Ixrotra.TableSeccionTipo2 result = null;
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)control + 80);
        if (site != null)
            result = (global::Ixrotra.TableSeccionTipo2)iun(site);
        return result;
    }

    internal unsafe static HWND__* GetTableSeccionTipo2SafeHwnd(Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TableSeccionTipo2>* control)
    {
        global::Ixrotra.TableSeccionTipo2 tableSeccionTipo = null;
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)control + 80);
        if (site != null)
            tableSeccionTipo = (global::Ixrotra.TableSeccionTipo2)iun(site);
        return (HWND__*)tableSeccionTipo.Handle.ToPointer();
    }

    internal unsafe static AFX_MSGMAP* GraficoSeccionTipoGetMessageMap(CGraficoSeccionTipo* view)
    {
        return jre();
    }

    internal unsafe static void PeraltesImprimirDoDataExchange(CPeraltesImprimir* dialog, CDataExchange* pDX)
    {
        DDX_Control(pDX, 8466, (CWnd*)((byte*)dialog + 116));
    }

    internal unsafe static AFX_MSGMAP* PeraltesImprimirGetMessageMap(CPeraltesImprimir* dialog)
    {
        return jrp();
    }

    /// <summary>
    /// ntv runs with the geometry object at offset 260 and the address of the pointer at offset 256
    /// before the dialog closes. ntv can therefore change that pointer.
    /// </summary>
    internal unsafe static void PeraltesImprimirOnOK(CPeraltesImprimir* dialog)
    {
        ntv((CGeometria*)((byte*)dialog + 260), (_RPKS**)((byte*)dialog + 256));
        Mfc.CDialog_OnOK((CDialog*)dialog);
    }

    internal unsafe static void AgregarPeraltesPorIncrementosDestructor(CSTPAgregarPeraltesPorIncrementos* dialog)
    {
        Mfc.CDialog_Destruct((CDialog*)dialog);
    }

    /// <summary>
    /// The text at offset 116 is limited to 1000 characters when the data is saved.
    /// </summary>
    internal unsafe static void AgregarManualmentePeraltesDoDataExchange(CSTPAgregarManualmentePeraltes* dialog, CDataExchange* pDX)
    {
        DDX_Text(pDX, 9042, (ATL.bo*)((byte*)dialog + 116));
        DDV_MaxChars(pDX, (ATL.bo*)((byte*)dialog + 116), 1000);
    }

    internal unsafe static AFX_MSGMAP* AgregarManualmentePeraltesGetMessageMap(CSTPAgregarManualmentePeraltes* dialog)
    {
        return jsg();
    }

    internal unsafe static void AgregarManualmentePeraltesOnCancel(CSTPAgregarManualmentePeraltes* dialog)
    {
        Mfc.CDialog_OnCancel((CDialog*)dialog);
    }

    /// <summary>
    /// When the data is saved, the increment at offset 120 must lie between 0.001 and 100000.0.
    /// Values outside that range fail the exchange.
    /// </summary>
    internal unsafe static void AgregarPeraltesPorIncrementosDoDataExchange(CSTPAgregarPeraltesPorIncrementos* dialog, CDataExchange* pDX)
    {
        DDX_Text(pDX, 9042, (double*)((byte*)dialog + 120));
        DDV_MinMaxDouble(pDX, (double*)((byte*)dialog + 120), 0.001, 100000.0);
    }

    internal unsafe static AFX_MSGMAP* AgregarPeraltesPorIncrementosGetMessageMap(CSTPAgregarPeraltesPorIncrementos* dialog)
    {
        return jsm();
    }

    /// <summary>
    /// Five check boxes map to consecutive integers at offsets 116 to 132. Two doubles follow.
    /// </summary>
    internal unsafe static void StpEscalarDlgDoDataExchange(CStpEscalarDlg* dialog, CDataExchange* pDX)
    {
        DDX_Check(pDX, 8382, (int*)((nint)dialog + 116));
        DDX_Check(pDX, 8383, (int*)((nint)dialog + 120));
        DDX_Check(pDX, 8384, (int*)((nint)dialog + 124));
        DDX_Check(pDX, 8385, (int*)((nint)dialog + 128));
        DDX_Check(pDX, 8386, (int*)((nint)dialog + 132));
        DDX_Text(pDX, 9042, (double*)((byte*)dialog + 136));
        // Allowed ranges: the first double is 0.0001 to 100000.0 and the second is 0.0001 to
        // 10000.0. Each check directly follows the DDX_Text for its field.
        DDV_MinMaxDouble(pDX, (double*)((byte*)dialog + 136), 0.0001, 100000.0);
        DDX_Text(pDX, 9043, (double*)((byte*)dialog + 144));
        DDV_MinMaxDouble(pDX, (double*)((byte*)dialog + 144), 0.0001, 10000.0);
    }

    internal unsafe static AFX_MSGMAP* StpEscalarDlgGetMessageMap(CStpEscalarDlg* dialog)
    {
        return jsr();
    }

    internal unsafe static void TablaDePeraltesDoDataExchange(CTablaDePeraltes* dialog, CDataExchange* pDX)
    {
        DdxTableSeccionTipo4Control(pDX, 9533, (Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TableSeccionTipo4>*)((byte*)dialog + 116));
    }

    internal unsafe static AFX_MSGMAP* TablaDePeraltesGetMessageMap(CTablaDePeraltes* dialog)
    {
        return jsw();
    }

    internal unsafe static void TablaDePeraltesEmptyHandler(CTablaDePeraltes* dialog)
    {
    }

    /// <summary>
    /// Sets the grid's RowCount to the count that jbl reports for the table object at offset 464.
    /// Rows are added or removed until the grid matches that count.
    /// </summary>
    internal unsafe static void TablaDePeraltesUpdateRowCount(CTablaDePeraltes* dialog)
    {
        int rowCount = jbl((CTablaPeraltes*)((byte*)dialog + 464));
        global::Ixrotra.TableSeccionTipo4 table = null;
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dialog + 116 + 80);
        if (site != null)
            table = (global::Ixrotra.TableSeccionTipo4)iun(site);
        table.dataGridView1.RowCount = rowCount;
    }

    /// <summary>
    /// Copies everything after the last byte of value 92 in a null-terminated path into a buffer at
    /// offset 200 of the dialog, and returns that buffer. For "a" + byte 92 + "b.txt" it returns
    /// "b.txt".
    /// </summary>
    internal unsafe static sbyte* TablaDePeraltesGetFileName(CTablaDePeraltes* dialog, sbyte* path)
    {
        *(sbyte*)((nint)dialog + 200) = 0;
        // Finds the terminator to get the length. An empty path therefore gives an empty result.
        sbyte* end = path;
        while (*end != 0)
        {
            end = (sbyte*)((nint)end + 1);
        }
        uint length = (uint)(end - path);
        sbyte* start = (sbyte*)((nint)path + (int)length);
        // Scans backward from the terminator. If no byte 92 is found before the first character,
        // start stays at path and the whole path is copied, including a leading byte 92 if there
        // is one.
        while (start != path && *start != 92)
        {
            start = (sbyte*)((nint)start - 1);
        }
        // Skips the separator itself so that only the trailing part is copied.
        if (start != path)
        {
            start = (sbyte*)((nint)start + 1);
        }
        sbyte* source = start;
        sbyte* target = (sbyte*)((nint)dialog + 200);
        sbyte character;
        // The do-while copies the terminating zero as well, so the returned buffer is always
        // terminated.
        do
        {
            character = *source;
            *target = character;
            source = (sbyte*)((nint)source + 1);
            target = (sbyte*)((nint)target + 1);
        }
        while (character != 0);
        return (sbyte*)((nint)dialog + 200);
    }

    /// <summary>
    /// Calls jte with 4 and ignores its result, so the window closes anyway.
    /// </summary>
    internal unsafe static void TablaDePeraltesOnClose(CTablaDePeraltes* dialog)
    {
        jte(dialog, 4);
        OnClose((CWnd*)dialog);
    }

    /// <summary>
    /// Unlike close, OK calls jte with 3 and leaves the dialog open when it returns false.
    /// </summary>
    internal unsafe static void TablaDePeraltesOnOK(CTablaDePeraltes* dialog)
    {
        if (!jte(dialog, 3))
        {
            return;
        }
        Mfc.CDialog_OnOK((CDialog*)dialog);
    }

    /// <summary>
    /// Appends a row and moves the current cell to its first column. Sets the byte flag at offset
    /// 460 but leaves the flag at 461 unchanged. Insert and delete both clear the flag at 461.
    /// </summary>
    internal unsafe static void TablaDePeraltesAddRow(CTablaDePeraltes* dialog)
    {
        global::Ixrotra.TableSeccionTipo4 table = null;
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dialog + 116 + 80);
        if (site != null)
            table = (global::Ixrotra.TableSeccionTipo4)iun(site);
        int index = table.dataGridView1.Rows.Add();
        table.dataGridView1.CurrentCell = table.dataGridView1.Rows[index].Cells[0];
        *(sbyte*)((nint)dialog + 460) = 1;
    }

    /// <summary>
    /// Inserts one empty row above the current row, or at row 0 when there is no current cell, then
    /// selects the new row's first column.
    /// </summary>
    internal unsafe static void TablaDePeraltesInsertRow(CTablaDePeraltes* dialog)
    {
        global::Ixrotra.TableSeccionTipo4 table = null;
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dialog + 116 + 80);
        if (site != null)
            table = (global::Ixrotra.TableSeccionTipo4)iun(site);
        int rowIndex = ((table.dataGridView1.CurrentCell == null) ? 0 : table.dataGridView1.CurrentCell.RowIndex);
        table.dataGridView1.Rows.Insert(rowIndex, 1);
        table.dataGridView1.CurrentCell = table.dataGridView1.Rows[rowIndex].Cells[0];
        *(sbyte*)((nint)dialog + 460) = 1;
        *(sbyte*)((nint)dialog + 461) = 0;
    }

    /// <summary>
    /// Deletes the selected grid rows from the list that starts at offset 468. Nodes are marked
    /// first and removed afterward, so the row positions used for marking still match the list
    /// while the marking runs.
    /// </summary>
    internal unsafe static void TablaDePeraltesDeleteRows(CTablaDePeraltes* dialog)
    {
        global::Ixrotra.TableSeccionTipo4 table = null;
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dialog + 116 + 80);
        if (site != null)
            table = (global::Ixrotra.TableSeccionTipo4)iun(site);
        // Remembers the current row before deleting, so the cursor can be restored afterward if
        // that row still exists.
        int rowIndex = ((table.dataGridView1.CurrentCell == null) ? 0 : table.dataGridView1.CurrentCell.RowIndex);
        int count = table.dataGridView1.Rows.GetRowCount(System.Windows.Forms.DataGridViewElementStates.Selected);
        // With nothing selected, the method returns before jtb runs and before either flag
        // changes.
        if (count == 0)
        {
            return;
        }
        jtb(dialog);
        for (int i = 0; i < count; i++)
        {
            // Walks from the head to the node whose position equals the selected row's index. The
            // next pointer is at offset 24.
            CTPeraltes* node = (CTPeraltes*)*(int*)((nint)dialog + 468);
            int position = 0;
            while (node != null && position != table.dataGridView1.SelectedRows[i].Index)
            {
                node = (CTPeraltes*)*(int*)((nint)node + 24);
                position++;
            }
            *(double*)((nint)node + 16) = -100000.0;
        }
        // Sweeps the list and removes each node whose value is -100000.0 through jbm. The sweep
        // continues from the node that jbm returns, and steps along the next pointer past unmarked
        // nodes.
        CTPeraltes* current = (CTPeraltes*)*(int*)((nint)dialog + 468);
        while (current != null)
        {
            current = ((*(double*)((nint)current + 16) == -100000.0) ? jbm((CTablaPeraltes*)((nint)dialog + 464), (CTPeraltes**)((byte*)dialog + 468), current) : (CTPeraltes*)*(int*)((nint)current + 24));
        }
        jta(dialog);
        // Restores the cursor only if the saved row index is still below the new count. With five
        // rows, the cursor on row 4, and rows 3 and 4 deleted, the count is 3 and the cursor is
        // not reset.
        if (rowIndex < jbl((CTablaPeraltes*)((nint)dialog + 464)))
        {
            table.dataGridView1.CurrentCell = table.dataGridView1.Rows[rowIndex].Cells[0];
        }
        *(sbyte*)((nint)dialog + 460) = 1;
        *(sbyte*)((nint)dialog + 461) = 0;
    }

    /// <summary>
    /// Command 1 deletes the selected rows, 2 inserts a row and 3 appends one. Other codes are
    /// ignored, and the handler always returns 0.
    /// </summary>
    internal unsafe static int TablaDePeraltesOnTableCommand(CTablaDePeraltes* dialog, uint wParam, int lParam)
    {
        switch (wParam)
        {
            case 1:
                TablaDePeraltesDeleteRows(dialog);
                break;
            case 2:
                TablaDePeraltesInsertRow(dialog);
                break;
            case 3:
                TablaDePeraltesAddRow(dialog);
                break;
        }
        return 0;
    }

    /// <summary>
    /// Same activation handling as EditarPeraltesOnActivate, for the type-4 table.
    /// </summary>
    internal unsafe static void TablaDePeraltesOnActivate(CTablaDePeraltes* dialog, uint nState, CWnd* pWndOther, int bMinimized)
    {
        global::Ixrotra.TableSeccionTipo4 table = null;
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dialog + 116 + 80);
        if (site != null)
            table = (global::Ixrotra.TableSeccionTipo4)iun(site);
        if (table.editando >= 0 && table.dataGridView1.CurrentCell != null)
        {
            int columnIndex = ((table.editando == 0) ? 1 : 0);
            table.dataGridView1.CurrentCell = table.dataGridView1.Rows[table.dataGridView1.CurrentCell.RowIndex].Cells[columnIndex];
        }
        Mfc.Default((CWnd*)dialog);
    }

    /// <summary>
    /// Same create-once logic as DdxTableSeccionTipo1Control, for the type-4 table.
    /// </summary>
    internal unsafe static void DdxTableSeccionTipo4Control(CDataExchange* pDX, int nIDC, Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TableSeccionTipo4>* control)
    {
        if (*(int*)((nint)control + 32) == 0 && Mfc.GetControlUnknown((CWnd*)control) == null && CreateManagedControl(control, 0u, nIDC, *(int*)((nint)pDX + 4)) == 0)
            AfxThrowNotSupportedException();
    }

    internal unsafe static HWND__* GetTableSeccionTipo4SafeHwnd(Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TableSeccionTipo4>* control)
    {
        global::Ixrotra.TableSeccionTipo4 tableSeccionTipo = null;
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)control + 80);
        if (site != null)
            tableSeccionTipo = (global::Ixrotra.TableSeccionTipo4)iun(site);
        return (HWND__*)tableSeccionTipo.Handle.ToPointer();
    }

    internal unsafe static void TipoConfiguracionDoDataExchange(CTipoConfiguracion* dialog, CDataExchange* pDX)
    {
    }

    internal unsafe static AFX_MSGMAP* TipoConfiguracionGetMessageMap(CTipoConfiguracion* dialog)
    {
        return juc();
    }

    internal unsafe static void VerErroresSeccionTipoDoDataExchange(CVerErroresSeccionTipo* dialog, CDataExchange* pDX)
    {
        DdxTableVerErroresControl(pDX, 9540, (Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TableVerErroresSeccionTipo>*)((byte*)dialog + 116));
    }

    internal unsafe static AFX_MSGMAP* VerErroresSeccionTipoGetMessageMap(CVerErroresSeccionTipo* dialog)
    {
        return juj();
    }

    /// <summary>
    /// Same create-once logic as DdxTableSeccionTipo1Control, for the error-list table.
    /// </summary>
    internal unsafe static void DdxTableVerErroresControl(CDataExchange* pDX, int nIDC, Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TableVerErroresSeccionTipo>* control)
    {
        if (*(int*)((nint)control + 32) == 0 && Mfc.GetControlUnknown((CWnd*)control) == null && CreateManagedControl(control, 0u, nIDC, *(int*)((nint)pDX + 4)) == 0)
            AfxThrowNotSupportedException();
    }

    internal unsafe static HWND__* GetTableVerErroresSafeHwnd(Microsoft.VisualC.MFC.CWinFormsControl<Ixrotra.TableVerErroresSeccionTipo>* control)
    {
        global::Ixrotra.TableVerErroresSeccionTipo verErroresSeccionTipo = null;
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)control + 80);
        if (site != null)
            verErroresSeccionTipo = (global::Ixrotra.TableVerErroresSeccionTipo)iun(site);
        return (HWND__*)verErroresSeccionTipo.Handle.ToPointer();
    }

    /// <summary>
    /// Reports CPropertySheet as the base runtime class. MFC runtime-class checks such as IsKindOf
    /// walk this chain.
    /// </summary>
    internal unsafe static CRuntimeClass* VerErroresSeccionTipoGetBaseClass()
    {
        return Mfc.CPropertySheet_GetThisClass();
    }

    /// <summary>
    /// Adds three pages embedded at offsets 176, 608 and 40880. Pages appear in the sheet in the
    /// order they are added.
    /// </summary>
    internal unsafe static void BuscarInterseccionesAddPages(CBuscarIntersecciones* sheet)
    {
        Mfc.CPropertySheet_AddPage((CPropertySheet*)sheet, (CPropertyPage*)((byte*)sheet + 176));
        Mfc.CPropertySheet_AddPage((CPropertySheet*)sheet, (CPropertyPage*)((byte*)sheet + 608));
        Mfc.CPropertySheet_AddPage((CPropertySheet*)sheet, (CPropertyPage*)((byte*)sheet + 40880));
    }

    internal unsafe static AFX_MSGMAP* BuscarInterseccionesGetMessageMap(CBuscarIntersecciones* sheet)
    {
        return jvc();
    }

    /// <summary>
    /// DDX_Control attaches the dialog items to the CWnd objects at offsets 116 and 200.
    /// </summary>
    internal unsafe static void CalculoVolumenDoDataExchange(CCalculoVolumen* dialog, CDataExchange* pDX)
    {
        DDX_Control(pDX, 8619, (CWnd*)((nint)dialog + 116));
        DDX_Control(pDX, 8613, (CWnd*)((byte*)dialog + 200));
    }

    internal unsafe static AFX_MSGMAP* CalculoVolumenGetMessageMap(CCalculoVolumen* dialog)
    {
        return jvi();
    }

    internal unsafe static void CapaTransversalesDestructor(CCapaTransversales* dialog)
    {
        Mfc.CDialog_Destruct((CDialog*)dialog);
    }

    internal unsafe static void CapaTransversalesDoDataExchange(CCapaTransversales* dialog, CDataExchange* pDX)
    {
    }

    internal unsafe static AFX_MSGMAP* CapaTransversalesGetMessageMap(CCapaTransversales* dialog)
    {
        return jvv();
    }

    internal unsafe static void ConfigurarVolumenDestructor(CConfigurarVolumen* dialog)
    {
        Mfc.CDialog_Destruct((CDialog*)dialog);
    }

    internal unsafe static void ConfigurarVolumenDoDataExchange(CConfigurarVolumen* dialog, CDataExchange* pDX)
    {
    }

    internal unsafe static AFX_MSGMAP* ConfigurarVolumenGetMessageMap(CConfigurarVolumen* dialog)
    {
        return jwd();
    }

    internal unsafe static void CopiarCapaDoDataExchange(CCopiarCapa* dialog, CDataExchange* pDX)
    {
        DDX_Control(pDX, 8399, (CWnd*)((nint)dialog + 116));
        DDX_Control(pDX, 8394, (CWnd*)((byte*)dialog + 200));
    }

    internal unsafe static AFX_MSGMAP* CopiarCapaGetMessageMap(CCopiarCapa* dialog)
    {
        return jwm();
    }

    internal unsafe static void CualCapaDestructor(CCualCapa* dialog)
    {
        Mfc.CDialog_Destruct((CDialog*)dialog);
    }

    internal unsafe static void CualCapaDoDataExchange(CCualCapa* dialog, CDataExchange* pDX)
    {
    }

    internal unsafe static AFX_MSGMAP* CualCapaGetMessageMap(CCualCapa* dialog)
    {
        return jwu();
    }

    /// <summary>
    /// Like VerErroresSeccionTipoGetBaseClass, this reports CPropertySheet as the runtime base.
    /// </summary>
    internal unsafe static CRuntimeClass* DibLinGetBaseClass()
    {
        return Mfc.CPropertySheet_GetThisClass();
    }

    internal unsafe static AFX_MSGMAP* DibLinGetMessageMap(CDibLin* dialog)
    {
        return jxn();
    }

    /// <summary>
    /// The DibLin1 and DibLin2 pages report CPropertyPage as their runtime base.
    /// </summary>
    internal unsafe static CRuntimeClass* DibLin1GetBaseClass()
    {
        return Mfc.CPropertyPage_GetThisClass();
    }

    internal unsafe static void DibLin1DoDataExchange(CDibLin1* page, CDataExchange* pDX)
    {
    }

    internal unsafe static AFX_MSGMAP* DibLin1GetMessageMap(CDibLin1* page)
    {
        return jyb();
    }

    /// <summary>
    /// jyj runs before the base OnOK, so its work is done before the page accepts the changes.
    /// </summary>
    internal unsafe static void DibLin1OnOK(CDibLin1* page)
    {
        jyj(page);
        Mfc.CPropertyPage_OnOK((CPropertyPage*)page);
    }

    internal unsafe static CRuntimeClass* DibLin2GetBaseClass()
    {
        return Mfc.CPropertyPage_GetThisClass();
    }

    internal unsafe static void DibLin2DoDataExchange(CDibLin2* page, CDataExchange* pDX)
    {
        DDX_Control(pDX, 8466, (CWnd*)((byte*)page + 136));
    }

    internal unsafe static AFX_MSGMAP* DibLin2GetMessageMap(CDibLin2* page)
    {
        return jyw();
    }

    /// <summary>
    /// Runs ntv on the geometry object at offset 4280. Its pointer argument is 19832 bytes into the
    /// object that offset 256 points to. jyy then runs on the page.
    /// </summary>
    internal unsafe static void DibLin2Recalculate(CDibLin2* page)
    {
        ntv((CGeometria*)((byte*)page + 4280), (_RPKS**)(*(int*)((nint)page + 256) + 19832));
        jyy(page);
    }

    internal unsafe static void ValorIncrementoDestructor(CValorIncremento* dialog)
    {
        Mfc.CDialog_Destruct((CDialog*)dialog);
    }

    internal unsafe static void PonerPKDestructor(CPonerPK* dialog)
    {
        Mfc.CDialog_Destruct((CDialog*)dialog);
    }

    /// <summary>
    /// Closes the parent property sheet, not the page. The page's window handle at offset 32 is
    /// used to find the parent, which is mapped to its CWnd and ended with result 10001.
    /// </summary>
    internal unsafe static void DibLin2CloseSheet(CDibLin2* page)
    {
        EndDialog((CPropertySheet*)Mfc.FromHandle(GetParent((HWND__*)*(int*)((nint)page + 32))), 10001);
    }

    internal unsafe static void EditarPKDestructor(CEditarPK* dialog)
    {
        Mfc.CDialog_Destruct((CDialog*)dialog);
    }

    /// <summary>
    /// Goes through five linked lists whose heads are stored at offsets 260 through 276. For each
    /// node it passes the node's first double minus the base at offset 248, with flag 1, to jyz. A
    /// node at 1250.0 with a base of 1000.0 passes 250.0.
    /// </summary>
    internal unsafe static void DibLin2AddTransversales(CDibLin2* page)
    {
        for (int i = 0; i < 5; i++)
        {
            _TRANSV* transversal = (_TRANSV*)*(int*)((nint)page + 260 + i * 4);
            while (transversal != null)
            {
                jyz(page, *(double*)transversal - *(double*)((nint)page + 248), 1);
                // The next node pointer is at offset 12 of each node.
                transversal = (_TRANSV*)*(int*)((nint)transversal + 12);
            }
        }
        // jyy runs once after all five lists, not once per node.
        jyy(page);
    }
}
