internal partial class Module1 {
    /// <summary>
    /// Widens the box at bounds so it covers every node of the linked list that starts at points.
    /// The double at bounds+0 only moves down and the one at bounds+16 only moves up, both from a
    /// node's first double. The double at bounds+24 only moves down and the one at bounds+8 only
    /// moves up, both from the node's double at offset 16. The box is never reset, so the caller
    /// must seed it first, for example with the first node's values. A null list leaves bounds
    /// unchanged, and the method returns true either way.
    /// </summary>
    internal static unsafe bool jzv(CDibTrans* trans, _PERFILL* points, _DRECT* bounds) {
        bool result;
        _PERFILL* point = points;
        while ((point != null)) {
            // A node whose first double is 12 raises a seeded upper value of 10 at bounds+16 to
            // 12. That same node cannot also lower bounds+0 below 12, because the checks for the
            // two ends are independent.
            if ((*(double*)point > *(double*)((nint)bounds + 16))) {
                *(double*)((nint)bounds + 16) = *(double*)point;
            }
            if ((*(double*)((nint)point + 16) > *(double*)((nint)bounds + 8))) {
                *(double*)((nint)bounds + 8) = *(double*)((nint)point + 16);
            }
            if (*(double*)point < *(double*)bounds) {
                *(double*)bounds = *(double*)point;
            }
            if ((*(double*)((nint)point + 16) < *(double*)((nint)bounds + 24))) {
                *(double*)((nint)bounds + 24) = *(double*)((nint)point + 16);
            }
            // The link to the next node is read as a 32-bit value at offset 36. A zero link ends
            // the loop.
            point = (_PERFILL*)*(int*)((nint)point + 36);
        }
        result = true;
        return result;
    }

    /// <summary>
    /// Returns MFC's runtime-class record for CPropertyPage. The other parameterless methods in
    /// this file that call CPropertyPage_GetThisClass return the same record.
    /// </summary>
    internal static unsafe CRuntimeClass* kab() {
        CRuntimeClass* runtimeClass;
        runtimeClass = Mfc.CPropertyPage_GetThisClass();
        return runtimeClass;
    }

    /// <summary>
    /// This exchange routine is empty, so UpdateData moves no values between this page's controls
    /// and its members.
    /// </summary>
    internal static unsafe void kag(CDibujarGeneral* dialog, CDataExchange* pDX) {
    }

    /// <summary>
    /// Hands back the message map built by kai, which is what MFC's command routing consults for
    /// this page.
    /// </summary>
    internal static unsafe AFX_MSGMAP* kah(CDibujarGeneral* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = kai();
        return messageMap;
    }

    internal static unsafe CRuntimeClass* kav() {
        CRuntimeClass* runtimeClass;
        runtimeClass = Mfc.CPropertyPage_GetThisClass();
        return runtimeClass;
    }

    internal static unsafe void kba(CDibujarGrid* dialog, CDataExchange* pDX) {
    }

    internal static unsafe AFX_MSGMAP* kbb(CDibujarGrid* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = kbc();
        return messageMap;
    }

    internal static unsafe CRuntimeClass* kbi() {
        CRuntimeClass* runtimeClass;
        runtimeClass = Mfc.CPropertyPage_GetThisClass();
        return runtimeClass;
    }

    /// <summary>
    /// Exchanges the double at dialog+160 with control 9042. On save, it then requires a value from
    /// 0.001 to 1000000. DDV_MinMaxDouble must come straight after its DDX_Text, because MFC
    /// validates the control that was just exchanged.
    /// </summary>
    internal static unsafe void kbn(CDibujarGuitarra* dialog, CDataExchange* pDX) {
        DDX_Text(pDX, 9042, (double*)((nint)dialog + 160));
        DDV_MinMaxDouble(pDX, (double*)((nint)dialog + 160), 0.001, 1000000);
    }

    internal static unsafe AFX_MSGMAP* kbo(CDibujarGuitarra* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = kbp();
        return messageMap;
    }

    internal static unsafe CRuntimeClass* kbx() {
        CRuntimeClass* runtimeClass;
        runtimeClass = Mfc.CPropertyPage_GetThisClass();
        return runtimeClass;
    }

    internal static unsafe void kcc(CDibujarHoja* dialog, CDataExchange* pDX) {
    }

    internal static unsafe AFX_MSGMAP* kcd(CDibujarHoja* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = kce();
        return messageMap;
    }

    internal static unsafe CRuntimeClass* kcm() {
        CRuntimeClass* runtimeClass;
        runtimeClass = Mfc.CPropertyPage_GetThisClass();
        return runtimeClass;
    }

    internal static unsafe void kcr(CDibujarPerfiles* dialog, CDataExchange* pDX) {
    }

    internal static unsafe AFX_MSGMAP* kcs(CDibujarPerfiles* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = kct();
        return messageMap;
    }

    internal static unsafe CRuntimeClass* kdf() {
        CRuntimeClass* runtimeClass;
        runtimeClass = Mfc.CPropertyPage_GetThisClass();
        return runtimeClass;
    }

    internal static unsafe void kdk(CDibujarTransversal1* dialog, CDataExchange* pDX) {
    }

    internal static unsafe AFX_MSGMAP* kdl(CDibujarTransversal1* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = kdm();
        return messageMap;
    }

    /// <summary>
    /// Returns MFC's CPropertySheet runtime-class record, unlike the neighbouring methods, which
    /// return the CPropertyPage record.
    /// </summary>
    internal static unsafe CRuntimeClass* kdu() {
        CRuntimeClass* runtimeClass;
        runtimeClass = Mfc.CPropertySheet_GetThisClass();
        return runtimeClass;
    }

    /// <summary>
    /// Registers seven pages that live inside the sheet's own memory, so the sheet and the pages
    /// share one lifetime. The order of these calls sets the tab order, and it differs from the
    /// order of the offsets: the page at +176 is first and the one at +336 is last. Adding a page
    /// or reordering these calls changes which tab opens first.
    /// </summary>
    internal static unsafe void kdz(CDibujarTransversales* sheet) {
        Mfc.CPropertySheet_AddPage((CPropertySheet*)sheet, (CPropertyPage*)((nint)sheet + 176));
        Mfc.CPropertySheet_AddPage((CPropertySheet*)sheet, (CPropertyPage*)((nint)sheet + 788));
        Mfc.CPropertySheet_AddPage((CPropertySheet*)sheet, (CPropertyPage*)((nint)sheet + 948));
        Mfc.CPropertySheet_AddPage((CPropertySheet*)sheet, (CPropertyPage*)((nint)sheet + 648));
        Mfc.CPropertySheet_AddPage((CPropertySheet*)sheet, (CPropertyPage*)((nint)sheet + 1088));
        Mfc.CPropertySheet_AddPage((CPropertySheet*)sheet, (CPropertyPage*)((nint)sheet + 480));
        Mfc.CPropertySheet_AddPage((CPropertySheet*)sheet, (CPropertyPage*)((nint)sheet + 336));
    }

    internal static unsafe AFX_MSGMAP* kea(CDibujarTransversales* sheet) {
        AFX_MSGMAP* messageMap;
        messageMap = keb();
        return messageMap;
    }

    internal static unsafe CRuntimeClass* kef() {
        CRuntimeClass* runtimeClass;
        runtimeClass = Mfc.CPropertyPage_GetThisClass();
        return runtimeClass;
    }

    /// <summary>
    /// Subclasses control 8473 onto the window object at dialog+140, so that object drives the
    /// control directly.
    /// </summary>
    internal static unsafe void kek(CDibujarVolumen* dialog, CDataExchange* pDX) {
        DDX_Control(pDX, 8473, (CWnd*)((nint)dialog + 140));
    }

    internal static unsafe AFX_MSGMAP* kel(CDibujarVolumen* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = kem();
        return messageMap;
    }

    /// <summary>
    /// Exchanges the double at dialog+120 with control 8550. Validation accepts negative values
    /// down to -1000000, so zero and negative entries pass, unlike most other double fields here,
    /// which start at 0.001.
    /// </summary>
    internal static unsafe void key(CEditarPK* dialog, CDataExchange* pDX) {
        DDX_Text(pDX, 8550, (double*)((nint)dialog + 120));
        DDV_MinMaxDouble(pDX, (double*)((nint)dialog + 120), -1000000, 1000000);
    }

    internal static unsafe AFX_MSGMAP* kez(CEditarPK* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = kfa();
        return messageMap;
    }

    /// <summary>
    /// Binds control 8412 and exchanges a string with edit 8405. DDV_MaxChars sets the edit's input
    /// limit to 9 characters and rejects longer text on save.
    /// </summary>
    internal static unsafe void kff(CEscalaVertical* dialog, CDataExchange* pDX) {
        DDX_Control(pDX, 8412, (CWnd*)((nint)dialog + 116));
        DDX_Text(pDX, 8405, (ATL.bo*)((nint)dialog + 200));
        DDV_MaxChars(pDX, (ATL.bo*)((nint)dialog + 200), 9);
    }

    internal static unsafe AFX_MSGMAP* kfg(CEscalaVertical* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = kfh();
        return messageMap;
    }

    /// <summary>
    /// Exchanges two check-box states (8361, 8359), a combo-box selection index at +124, two
    /// doubles kept within 0.001–1000000, and three strings of up to 254 characters. Each DDV call
    /// follows its own DDX call, because the validation applies to the control that was just
    /// exchanged.
    /// </summary>
    internal static unsafe void kfm(CEtiquetar* dialog, CDataExchange* pDX) {
        DDX_Check(pDX, 8361, (int*)((nint)dialog + 116));
        DDX_Check(pDX, 8359, (int*)((nint)dialog + 120));
        DDX_CBIndex(pDX, 8460, (int*)((nint)dialog + 124));
        DDX_Text(pDX, 8467, (double*)((nint)dialog + 128));
        DDV_MinMaxDouble(pDX, (double*)((nint)dialog + 128), 0.001, 1000000);
        DDX_Text(pDX, 8583, (ATL.bo*)((nint)dialog + 136));
        DDV_MaxChars(pDX, (ATL.bo*)((nint)dialog + 136), 254);
        DDX_Text(pDX, 8471, (double*)((nint)dialog + 144));
        DDV_MinMaxDouble(pDX, (double*)((nint)dialog + 144), 0.001, 1000000);
        DDX_Text(pDX, 8589, (ATL.bo*)((nint)dialog + 152));
        DDV_MaxChars(pDX, (ATL.bo*)((nint)dialog + 152), 254);
        DDX_Text(pDX, 8451, (ATL.bo*)((nint)dialog + 156));
        DDV_MaxChars(pDX, (ATL.bo*)((nint)dialog + 156), 254);
    }

    internal static unsafe AFX_MSGMAP* kfn(CEtiquetar* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = kfo();
        return messageMap;
    }

    /// <summary>
    /// Only binds two controls to window objects; no values are moved.
    /// </summary>
    internal static unsafe void kfv(CExportarTransversales* dialog, CDataExchange* pDX) {
        DDX_Control(pDX, 8828, (CWnd*)((nint)dialog + 116));
        DDX_Control(pDX, 8830, (CWnd*)((nint)dialog + 200));
    }

    internal static unsafe AFX_MSGMAP* kfw(CExportarTransversales* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = kfx();
        return messageMap;
    }

    internal static unsafe AFX_MSGMAP* kgl(CGrafico* graph) {
        AFX_MSGMAP* messageMap;
        messageMap = kgm();
        return messageMap;
    }

    internal static unsafe void kgv(CImportarTransversales* dialog, CDataExchange* pDX) {
        DDX_Control(pDX, 8828, (CWnd*)((nint)dialog + 116));
        DDX_Control(pDX, 8829, (CWnd*)((nint)dialog + 200));
    }

    internal static unsafe AFX_MSGMAP* kgw(CImportarTransversales* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = kgx();
        return messageMap;
    }

    /// <summary>
    /// Delegates to CDialog::OnCancel, which ends the modal dialog with IDCANCEL without running
    /// data exchange.
    /// </summary>
    internal static unsafe void khb(CImportarTransversales* dialog) {
        Mfc.CDialog_OnCancel((CDialog*)dialog);
    }

    /// <summary>
    /// Reads one text line from the file handle stored at dialog+488 into line. Line feeds and
    /// carriage returns are dropped, so "12.5,3\r\n" is stored as "12.5,3". Returns 5100 on success
    /// and -5001 if the stream reports an error.
    /// </summary>
    internal static unsafe int khe(CImportarTransversales* dialog, sbyte* line) {
        sbyte character = 0;
        sbyte* cursor = line;
        // The loop stops after a line feed has been consumed or a -1 character is read. It also
        // stops once LongitudLineaFichero-1 bytes have been stored, which leaves room for the
        // terminator. A longer line is split, and its remainder is read by the next call.
        while (((character != 10) && (character != -1) && (cursor < line + LongitudLineaFichero - 1))) {
            character = (sbyte)fgetc((_iobuf*)*(int*)((nint)dialog + 488));
            // End of file is checked before the character is stored, so the value fgetc returned
            // at end of file never reaches the buffer.
            if (feof((_iobuf*)*(int*)((nint)dialog + 488)) != 0) {
                break;
            }
            switch (character) {
                case 10:
                    break;
                case 13:
                    break;
                default:
                    *cursor = character;
                    cursor = (sbyte*)((nint)cursor + 1);
                    break;
            }
            if (ferror((_iobuf*)*(int*)((nint)dialog + 488)) != 0) {
                return -5001;
            }
        }
        *cursor = 0;
        return 5100;
    }

    /// <summary>
    /// Parses one line of the comma-separated import format. A line starting with '*' returns 20. A
    /// line starting with '"' sets the station. Any other line is a point whose offset and
    /// elevation are stored through khd under the current station.
    /// </summary>
    internal static unsafe int khg(CImportarTransversales* dialog, sbyte* line, double* station) {
        sbyte* cursor;
        double offset;
        double elevation;
        int status;
        // nxp runs on the raw line before any character of it is inspected.
        nxp((CUsos*)((nint)dialog + 492), line);
        cursor = line;
        if ((*cursor == 42)) {
            return 20;
        }
        // A quoted line keeps only the number after its last comma. For example, "\"PK 1\",120.5"
        // sets *station to 120.5 and returns 5100. Without a comma, the station is left unchanged.
        if ((*cursor == 34)) {
            cursor = strrchr(line, 44);
            if ((cursor == null)) {
                return 5100;
            }
            else {
                cursor = (sbyte*)((nint)cursor + 1);
                *station = atof(cursor);
                return 5100;
            }
        }
        // Splitting at the last comma lets the text before it hold its own commas. Writing 0 at
        // the comma lets atof(line) read only the offset. For example, "-3.2,101.7" gives offset
        // -3.2 and elevation 101.7. A line with no comma is skipped with status 5100.
        cursor = strrchr(line, 44);
        if ((cursor == null)) {
            return 5100;
        }
        else {
            *cursor = 0;
            cursor = (sbyte*)((nint)cursor + 1);
            elevation = atof(cursor);
            offset = atof(line);
            // While *station still equals 1000000000, points are skipped rather than stored, so
            // points that come before any station line are dropped.
            if ((*station == 1000000000)) {
                return 5100;
            }
            else {
                // Any status from khd other than 5100 is reported to the caller as -5001.
                status = khd(dialog, *station, offset, elevation, 0);
                if ((status != 5100)) {
                    return -5001;
                }
                else {
                    return 5100;
                }
            }
        }
    }

    /// <summary>
    /// Parses a block header of the form "station,count" and then reads that many point lines
    /// through khe. For example, "100,3" stores three points at station 100.
    /// </summary>
    internal static unsafe int khh(CImportarTransversales* dialog, sbyte* line) {
        sbyte* cursor;
        double offset;
        double elevation;
        double station;
        int index;
        int count;
        nxp((CUsos*)((nint)dialog + 492), line);
        // The header splits at its first comma. atoi reads only the leading digits of the count,
        // and a count of zero or less reads no lines.
        cursor = strchr(line, 44);
        if ((cursor == null)) {
            return 5100;
        }
        else {
            *cursor = 0;
            cursor = (sbyte*)((nint)cursor + 1);
            station = atof(line);
            count = atoi(cursor);
            index = 0;
            // The loop also stops at end of file, so a block shorter than its declared count ends
            // quietly with 5100.
            while (((index < count) && (feof((_iobuf*)*(int*)((nint)dialog + 488)) == 0))) {
                *line = 0;
                if ((khe(dialog, line) != 5100)) {
                    return -5001;
                }
                // A point line without a comma ends the whole block with 5100, and any remaining
                // lines of the block are left for the caller to read.
                cursor = strrchr(line, 44);
                if ((cursor == null)) {
                    return 5100;
                }
                else {
                    *cursor = 0;
                    cursor = (sbyte*)((nint)cursor + 1);
                    elevation = atof(cursor);
                    offset = atof(line);
                    if ((khd(dialog, station, offset, elevation, 0) != 5100)) {
                        return -5001;
                    }
                    index = index + 1;
                }
            }
            return 5100;
        }
    }

    internal static unsafe void khr(CImprimirTransporteTierrasDlg* dialog, CDataExchange* pDX) {
        DDX_Control(pDX, 9141, (CWnd*)((nint)dialog + 116));
    }

    internal static unsafe AFX_MSGMAP* khs(CImprimirTransporteTierrasDlg* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = kht();
        return messageMap;
    }

    /// <summary>
    /// CDialog::OnOK runs UpdateData(TRUE) and closes the dialog with IDOK only if validation
    /// succeeds.
    /// </summary>
    internal static unsafe void khw(CImprimirTransporteTierrasDlg* dialog) {
        Mfc.CDialog_OnOK((CDialog*)dialog);
    }

    internal static unsafe void khx(CImprimirTransporteTierrasDlg* dialog) {
        Mfc.CDialog_OnCancel((CDialog*)dialog);
    }

    /// <summary>
    /// The int at dialog+468 holds the current position, which starts at 1. This handler jumps to
    /// position 1 and does nothing when the position is already 1 or lower, so kia only runs when
    /// the position actually changes.
    /// </summary>
    internal static unsafe void kib(CImprimirTransporteTierrasDlg* dialog) {
        if ((*(int*)((nint)dialog + 468) <= 1)) {
            return;
        }
        else {
            *(int*)((nint)dialog + 468) = 1;
            kia(dialog, *(int*)((nint)dialog + 468), 0);
        }
    }

    /// <summary>
    /// Steps back one position. For example, it moves 3 to 2, while at 1 it returns without calling
    /// kia.
    /// </summary>
    internal static unsafe void kic(CImprimirTransporteTierrasDlg* dialog) {
        if ((*(int*)((nint)dialog + 468) <= 1)) {
            return;
        }
        else {
            *(int*)((nint)dialog + 468) = *(int*)((nint)dialog + 468) - 1;
            kia(dialog, *(int*)((nint)dialog + 468), 0);
        }
    }

    /// <summary>
    /// Steps forward until the position reaches khz(dialog). With khz returning 5, a position of 4
    /// becomes 5, and at 5 nothing happens.
    /// </summary>
    internal static unsafe void kid(CImprimirTransporteTierrasDlg* dialog) {
        if ((*(int*)((nint)dialog + 468) >= khz(dialog))) {
            return;
        }
        else {
            *(int*)((nint)dialog + 468) = *(int*)((nint)dialog + 468) + 1;
            kia(dialog, *(int*)((nint)dialog + 468), 0);
        }
    }

    /// <summary>
    /// Jumps straight to the upper limit from khz. khz is called again for the assignment, so both
    /// calls must give the same value for the guard and the jump to agree.
    /// </summary>
    internal static unsafe void kie(CImprimirTransporteTierrasDlg* dialog) {
        if ((*(int*)((nint)dialog + 468) >= khz(dialog))) {
            return;
        }
        else {
            *(int*)((nint)dialog + 468) = khz(dialog);
            kia(dialog, *(int*)((nint)dialog + 468), 0);
        }
    }

    /// <summary>
    /// Runs the CDialog destructor on the dialog object.
    /// </summary>
    internal static unsafe void kij(CEditorImprimirExportarDlg* dialog) {
        Mfc.CDialog_Destruct((CDialog*)dialog);
    }

    internal static unsafe CRuntimeClass* kim() {
        CRuntimeClass* runtimeClass;
        runtimeClass = Mfc.CPropertyPage_GetThisClass();
        return runtimeClass;
    }

    /// <summary>
    /// Binds control 8399, exchanges combo index 8388, and exchanges two doubles that are each held
    /// to 0.001–1000000 on save.
    /// </summary>
    internal static unsafe void kir(CInterseccion1* dialog, CDataExchange* pDX) {
        DDX_Control(pDX, 8399, (CWnd*)((nint)dialog + 136));
        DDX_CBIndex(pDX, 8388, (int*)((nint)dialog + 220));
        DDX_Text(pDX, 8539, (double*)((nint)dialog + 224));
        DDV_MinMaxDouble(pDX, (double*)((nint)dialog + 224), 0.001, 1000000);
        DDX_Text(pDX, 8374, (double*)((nint)dialog + 232));
        DDV_MinMaxDouble(pDX, (double*)((nint)dialog + 232), 0.001, 1000000);
    }

    internal static unsafe AFX_MSGMAP* kis(CInterseccion1* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = kit();
        return messageMap;
    }

    /// <summary>
    /// Returns CPropertyPage::OnSetActive's result unchanged. A nonzero result lets the page become
    /// active.
    /// </summary>
    internal static unsafe int kiy(CInterseccion1* dialog) {
        int result;
        result = Mfc.CPropertyPage_OnSetActive((CPropertyPage*)dialog);
        return result;
    }

    internal static unsafe CRuntimeClass* kjd() {
        CRuntimeClass* runtimeClass;
        runtimeClass = Mfc.CPropertyPage_GetThisClass();
        return runtimeClass;
    }

    internal static unsafe void kji(CInterseccion2* dialog, CDataExchange* pDX) {
        DDX_Control(pDX, 8466, (CWnd*)((nint)dialog + 172));
    }

    internal static unsafe AFX_MSGMAP* kjj(CInterseccion2* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = kjk();
        return messageMap;
    }

    /// <summary>
    /// Calls ntv with the geometry member at dialog+40256 and an address 19832 bytes past the
    /// object whose address is stored at dialog+168. kjn runs only after that call.
    /// </summary>
    internal static unsafe void kjp(CInterseccion2* dialog) {
        ntv((CGeometria*)((nint)dialog + 40256), (_RPKS**)(*(int*)((nint)dialog + 168) + 19832));
        kjn(dialog);
    }

    internal static unsafe void kjz(CTRNCambiarLongitudDlg* dialog) {
        Mfc.CDialog_Destruct((CDialog*)dialog);
    }

    internal static unsafe CRuntimeClass* kkb() {
        CRuntimeClass* runtimeClass;
        runtimeClass = Mfc.CPropertyPage_GetThisClass();
        return runtimeClass;
    }

    internal static unsafe void kkg(CInterseccion3* dialog, CDataExchange* pDX) {
        DDX_Control(pDX, 8548, (CWnd*)((nint)dialog + 140));
        DDX_Control(pDX, 8545, (CWnd*)((nint)dialog + 224));
    }

    internal static unsafe AFX_MSGMAP* kkh(CInterseccion3* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = kki();
        return messageMap;
    }

    /// <summary>
    /// Runs the CDialog destructor.
    /// </summary>
    internal static unsafe void kkt(CNombresCapa* dialog) {
        Mfc.CDialog_Destruct((CDialog*)dialog);
    }

    internal static unsafe void kku(CNombresCapa* dialog, CDataExchange* pDX) {
    }

    internal static unsafe AFX_MSGMAP* kkv(CNombresCapa* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = kkw();
        return messageMap;
    }

    /// <summary>
    /// Exchanges a string with edit 8400 and caps it at 9 characters.
    /// </summary>
    internal static unsafe void klc(CNumerarPKs* dialog, CDataExchange* pDX) {
        DDX_Text(pDX, 8400, (ATL.bo*)((nint)dialog + 116));
        DDV_MaxChars(pDX, (ATL.bo*)((nint)dialog + 116), 9);
    }

    internal static unsafe AFX_MSGMAP* kld(CNumerarPKs* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = kle();
        return messageMap;
    }

    /// <summary>
    /// Like the exchange for CEditarPK, except that it uses control 8549 and accepts values from
    /// -1000000 to 1000000.
    /// </summary>
    internal static unsafe void kli(CPonerPK* dialog, CDataExchange* pDX) {
        DDX_Text(pDX, 8549, (double*)((nint)dialog + 120));
        DDV_MinMaxDouble(pDX, (double*)((nint)dialog + 120), -1000000, 1000000);
    }

    internal static unsafe AFX_MSGMAP* klj(CPonerPK* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = klk();
        return messageMap;
    }

    /// <summary>
    /// Exchanges two strings, limited to 500 and 100 characters.
    /// </summary>
    internal static unsafe void klo(CProcesoInterseccion* dialog, CDataExchange* pDX) {
        DDX_Text(pDX, 8551, (ATL.bo*)((nint)dialog + 116));
        DDV_MaxChars(pDX, (ATL.bo*)((nint)dialog + 116), 500);
        DDX_Text(pDX, 8554, (ATL.bo*)((nint)dialog + 120));
        DDV_MaxChars(pDX, (ATL.bo*)((nint)dialog + 120), 100);
    }

    internal static unsafe AFX_MSGMAP* klp(CProcesoInterseccion* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = klq();
        return messageMap;
    }

    /// <summary>
    /// Binds two controls, exchanges a double held to 0.001–1000000, and exchanges check box 8601
    /// into the int at +296.
    /// </summary>
    internal static unsafe void klw(CProyectarTransversalesDlg* dialog, CDataExchange* pDX) {
        DDX_Control(pDX, 8399, (CWnd*)((nint)dialog + 116));
        DDX_Control(pDX, 8388, (CWnd*)((nint)dialog + 200));
        DDX_Text(pDX, 8493, (double*)((nint)dialog + 288));
        DDV_MinMaxDouble(pDX, (double*)((nint)dialog + 288), 0.001, 1000000);
        DDX_Check(pDX, 8601, (int*)((nint)dialog + 296));
    }

    internal static unsafe AFX_MSGMAP* klx(CProyectarTransversalesDlg* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = kly();
        return messageMap;
    }

    internal static unsafe void kml(CQuePerfilLon* dialog, CDataExchange* pDX) {
        DDX_CBIndex(pDX, 8533, (int*)((nint)dialog + 116));
    }

    internal static unsafe AFX_MSGMAP* kmm(CQuePerfilLon* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = kmn();
        return messageMap;
    }

    internal static unsafe void kmr(CSeleccionCapasDlg* dialog) {
        Mfc.CDialog_Destruct((CDialog*)dialog);
    }

    /// <summary>
    /// Exchanges five check boxes, 8382 to 8386, into five consecutive ints from dialog+116 to
    /// +132.
    /// </summary>
    internal static unsafe void kms(CSeleccionCapasDlg* dialog, CDataExchange* pDX) {
        DDX_Check(pDX, 8382, (int*)((nint)dialog + 116));
        DDX_Check(pDX, 8383, (int*)((nint)dialog + 120));
        DDX_Check(pDX, 8384, (int*)((nint)dialog + 124));
        DDX_Check(pDX, 8385, (int*)((nint)dialog + 128));
        DDX_Check(pDX, 8386, (int*)((nint)dialog + 132));
    }

    internal static unsafe AFX_MSGMAP* kmt(CSeleccionCapasDlg* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = kmu();
        return messageMap;
    }

    /// <summary>
    /// Binds two controls and exchanges a string capped at 8 characters.
    /// </summary>
    internal static unsafe void kmz(CSumarPK* dialog, CDataExchange* pDX) {
        DDX_Control(pDX, 8399, (CWnd*)((nint)dialog + 116));
        DDX_Control(pDX, 8394, (CWnd*)((nint)dialog + 200));
        DDX_Text(pDX, 8392, (ATL.bo*)((nint)dialog + 284));
        DDV_MaxChars(pDX, (ATL.bo*)((nint)dialog + 284), 8);
    }

    internal static unsafe AFX_MSGMAP* kna(CSumarPK* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = knb();
        return messageMap;
    }

    internal static unsafe void knh(CSumarVertice* dialog, CDataExchange* pDX) {
        DDX_Text(pDX, 8392, (ATL.bo*)((nint)dialog + 116));
        DDV_MaxChars(pDX, (ATL.bo*)((nint)dialog + 116), 8);
    }

    internal static unsafe AFX_MSGMAP* kni(CSumarVertice* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = knj();
        return messageMap;
    }

    /// <summary>
    /// Binds control 8394, exchanges two check boxes, and exchanges a string capped at 8
    /// characters.
    /// </summary>
    internal static unsafe void kno(CTamTransversal* dialog, CDataExchange* pDX) {
        DDX_Control(pDX, 8394, (CWnd*)((nint)dialog + 116));
        DDX_Check(pDX, 8361, (int*)((nint)dialog + 200));
        DDX_Check(pDX, 8359, (int*)((nint)dialog + 204));
        DDX_Text(pDX, 8357, (ATL.bo*)((nint)dialog + 208));
        DDV_MaxChars(pDX, (ATL.bo*)((nint)dialog + 208), 8);
    }

    internal static unsafe AFX_MSGMAP* knp(CTamTransversal* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = knq();
        return messageMap;
    }

    /// <summary>
    /// The two lengths are held to 0.001–10000.0. The check boxes 8382 and 8383, stored at +136 and
    /// +140, control whether edits 9042 and 9043 are enabled, as the handlers below show.
    /// </summary>
    internal static unsafe void knv(CTRNCambiarLongitudDlg* dialog, CDataExchange* pDX) {
        DDX_Text(pDX, 9042, (double*)((nint)dialog + 120));
        DDV_MinMaxDouble(pDX, (double*)((nint)dialog + 120), 0.001, 10000.0);
        DDX_Text(pDX, 9043, (double*)((nint)dialog + 128));
        DDV_MinMaxDouble(pDX, (double*)((nint)dialog + 128), 0.001, 10000.0);
        DDX_Check(pDX, 8382, (int*)((nint)dialog + 136));
        DDX_Check(pDX, 8383, (int*)((nint)dialog + 140));
    }

    internal static unsafe AFX_MSGMAP* knw(CTRNCambiarLongitudDlg* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = knx();
        return messageMap;
    }

    /// <summary>
    /// The base OnInitDialog runs first, because it loads the members into the controls. Only after
    /// that do the stored check values at +136 and +140 decide whether each length edit starts
    /// enabled. Returning 1 lets Windows set the initial focus.
    /// </summary>
    internal static unsafe int kny(CTRNCambiarLongitudDlg* dialog) {
        int result;
        Mfc.CDialog_OnInitDialog((CDialog*)dialog);
        Mfc.EnableWindow(GetDlgItem((CWnd*)dialog, 9042), *(int*)((nint)dialog + 136));
        Mfc.EnableWindow(GetDlgItem((CWnd*)dialog, 9043), *(int*)((nint)dialog + 140));
        result = 1;
        return result;
    }

    /// <summary>
    /// UpdateData(TRUE) copies the check box into +136 before the edit is enabled or disabled.
    /// Without it, the edit would follow the previous state of the box. UpdateData also validates
    /// the two length fields at this point.
    /// </summary>
    internal static unsafe void knz(CTRNCambiarLongitudDlg* dialog) {
        Mfc.UpdateData((CWnd*)dialog, 1);
        Mfc.EnableWindow(GetDlgItem((CWnd*)dialog, 9042), *(int*)((nint)dialog + 136));
    }

    /// <summary>
    /// Mirrors the previous handler for check box +140 and edit 9043.
    /// </summary>
    internal static unsafe void koa(CTRNCambiarLongitudDlg* dialog) {
        Mfc.UpdateData((CWnd*)dialog, 1);
        Mfc.EnableWindow(GetDlgItem((CWnd*)dialog, 9043), *(int*)((nint)dialog + 140));
    }

    internal static unsafe void koe(CTRNImportarPolilineas3D* dialog, CDataExchange* pDX) {
        DDX_Control(pDX, 8399, (CWnd*)((nint)dialog + 116));
    }

    internal static unsafe AFX_MSGMAP* kof(CTRNImportarPolilineas3D* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = kog();
        return messageMap;
    }

    /// <summary>
    /// The three bound controls sit 84 bytes apart (+116, +200, +284). The string at +368 is capped
    /// at 5 characters, and two check boxes follow it.
    /// </summary>
    internal static unsafe void kos(CTRNProlongar* dialog, CDataExchange* pDX) {
        DDX_Control(pDX, 8362, (CWnd*)((nint)dialog + 116));
        DDX_Control(pDX, 8394, (CWnd*)((nint)dialog + 200));
        DDX_Control(pDX, 8399, (CWnd*)((nint)dialog + 284));
        DDX_Text(pDX, 8357, (ATL.bo*)((nint)dialog + 368));
        DDV_MaxChars(pDX, (ATL.bo*)((nint)dialog + 368), 5);
        DDX_Check(pDX, 8361, (int*)((nint)dialog + 372));
        DDX_Check(pDX, 8359, (int*)((nint)dialog + 376));
    }

    internal static unsafe AFX_MSGMAP* kot(CTRNProlongar* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = kou();
        return messageMap;
    }

    /// <summary>
    /// Binds three controls and exchanges two check boxes and a string capped at 5 characters. The
    /// members are laid out in a different order than in CTRNProlongar.
    /// </summary>
    internal static unsafe void kpb(CTRNRecortar* dialog, CDataExchange* pDX) {
        DDX_Control(pDX, 8399, (CWnd*)((nint)dialog + 116));
        DDX_Control(pDX, 8394, (CWnd*)((nint)dialog + 200));
        DDX_Control(pDX, 8369, (CWnd*)((nint)dialog + 284));
        DDX_Check(pDX, 8361, (int*)((nint)dialog + 368));
        DDX_Check(pDX, 8359, (int*)((nint)dialog + 372));
        DDX_Text(pDX, 8357, (ATL.bo*)((nint)dialog + 376));
        DDV_MaxChars(pDX, (ATL.bo*)((nint)dialog + 376), 5);
    }

    internal static unsafe AFX_MSGMAP* kpc(CTRNRecortar* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = kpd();
        return messageMap;
    }

    /// <summary>
    /// Exchanges a single double held to 0.001–1000000.
    /// </summary>
    internal static unsafe void kpj(CValorIncremento* dialog, CDataExchange* pDX) {
        DDX_Text(pDX, 8493, (double*)((nint)dialog + 120));
        DDV_MinMaxDouble(pDX, (double*)((nint)dialog + 120), 0.001, 1000000);
    }

    internal static unsafe AFX_MSGMAP* kpk(CValorIncremento* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = kpl();
        return messageMap;
    }

    internal static unsafe void kpq(CVolCapas* dialog, CDataExchange* pDX) {
    }

    internal static unsafe AFX_MSGMAP* kpr(CVolCapas* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = kps();
        return messageMap;
    }

    internal static unsafe CRuntimeClass* kqe() {
        CRuntimeClass* runtimeClass;
        runtimeClass = Mfc.CPropertySheet_GetThisClass();
        return runtimeClass;
    }

    internal static unsafe AFX_MSGMAP* kqj(CVolumenConfigurarTransporte* sheet) {
        AFX_MSGMAP* messageMap;
        messageMap = kqk();
        return messageMap;
    }

    internal static unsafe CRuntimeClass* kqm() {
        CRuntimeClass* runtimeClass;
        runtimeClass = Mfc.CPropertyPage_GetThisClass();
        return runtimeClass;
    }

    /// <summary>
    /// The seven doubles are held to 0.1–100.0. The first two ints, at +192 and +196, accept
    /// 0–100000, and the third, at +200, accepts only 2–1000, so 1 is rejected on save. The seven
    /// strings are each capped at 31 characters.
    /// </summary>
    internal static unsafe void kqr(CVolumenConfigurarTransporte1* dialog, CDataExchange* pDX) {
        DDX_Text(pDX, 9217, (double*)((nint)dialog + 136));
        DDV_MinMaxDouble(pDX, (double*)((nint)dialog + 136), 0.1, 100.0);
        DDX_Text(pDX, 9162, (double*)((nint)dialog + 144));
        DDV_MinMaxDouble(pDX, (double*)((nint)dialog + 144), 0.1, 100.0);
        DDX_Text(pDX, 9058, (double*)((nint)dialog + 152));
        DDV_MinMaxDouble(pDX, (double*)((nint)dialog + 152), 0.1, 100.0);
        DDX_Text(pDX, 9061, (double*)((nint)dialog + 160));
        DDV_MinMaxDouble(pDX, (double*)((nint)dialog + 160), 0.1, 100.0);
        DDX_Text(pDX, 9164, (double*)((nint)dialog + 168));
        DDV_MinMaxDouble(pDX, (double*)((nint)dialog + 168), 0.1, 100.0);
        DDX_Text(pDX, 9166, (double*)((nint)dialog + 176));
        DDV_MinMaxDouble(pDX, (double*)((nint)dialog + 176), 0.1, 100.0);
        DDX_Text(pDX, 9168, (double*)((nint)dialog + 184));
        DDV_MinMaxDouble(pDX, (double*)((nint)dialog + 184), 0.1, 100.0);
        DDX_Text(pDX, 9042, (int*)((nint)dialog + 192));
        // DDV_MinMaxInt takes the int's value, unlike DDV_MinMaxDouble, which here takes a
        // pointer.
        DDV_MinMaxInt(pDX, *(int*)((nint)dialog + 192), 0, 100000);
        DDX_Text(pDX, 9043, (int*)((nint)dialog + 196));
        DDV_MinMaxInt(pDX, *(int*)((nint)dialog + 196), 0, 100000);
        DDX_Text(pDX, 9044, (int*)((nint)dialog + 200));
        DDV_MinMaxInt(pDX, *(int*)((nint)dialog + 200), 2, 1000);
        DDX_Text(pDX, 9147, (ATL.bo*)((nint)dialog + 204));
        DDV_MaxChars(pDX, (ATL.bo*)((nint)dialog + 204), 31);
        DDX_Text(pDX, 9148, (ATL.bo*)((nint)dialog + 208));
        DDV_MaxChars(pDX, (ATL.bo*)((nint)dialog + 208), 31);
        DDX_Text(pDX, 9053, (ATL.bo*)((nint)dialog + 212));
        DDV_MaxChars(pDX, (ATL.bo*)((nint)dialog + 212), 31);
        DDX_Text(pDX, 9056, (ATL.bo*)((nint)dialog + 216));
        DDV_MaxChars(pDX, (ATL.bo*)((nint)dialog + 216), 31);
        DDX_Text(pDX, 9149, (ATL.bo*)((nint)dialog + 220));
        DDV_MaxChars(pDX, (ATL.bo*)((nint)dialog + 220), 31);
        DDX_Text(pDX, 9150, (ATL.bo*)((nint)dialog + 224));
        DDV_MaxChars(pDX, (ATL.bo*)((nint)dialog + 224), 31);
        DDX_Text(pDX, 9151, (ATL.bo*)((nint)dialog + 228));
        DDV_MaxChars(pDX, (ATL.bo*)((nint)dialog + 228), 31);
    }

    internal static unsafe AFX_MSGMAP* kqs(CVolumenConfigurarTransporte1* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = kqt();
        return messageMap;
    }

    internal static unsafe CRuntimeClass* kqx() {
        CRuntimeClass* runtimeClass;
        runtimeClass = Mfc.CPropertyPage_GetThisClass();
        return runtimeClass;
    }

    /// <summary>
    /// Exchanges a string capped at 254 characters, an int held to 2–100, and an int held to
    /// 5–1000. It then exchanges four doubles held to 0.1–1000.0 and six more strings capped at 254
    /// characters.
    /// </summary>
    internal static unsafe void krc(CVolumenConfigurarTransporte2* dialog, CDataExchange* pDX) {
        DDX_Text(pDX, 9042, (ATL.bo*)((nint)dialog + 136));
        DDV_MaxChars(pDX, (ATL.bo*)((nint)dialog + 136), 254);
        DDX_Text(pDX, 9043, (int*)((nint)dialog + 140));
        DDV_MinMaxInt(pDX, *(int*)((nint)dialog + 140), 2, 100);
        DDX_Text(pDX, 9219, (int*)((nint)dialog + 144));
        DDV_MinMaxInt(pDX, *(int*)((nint)dialog + 144), 5, 1000);
        DDX_Text(pDX, 8636, (double*)((nint)dialog + 152));
        DDV_MinMaxDouble(pDX, (double*)((nint)dialog + 152), 0.1, 1000.0);
        DDX_Text(pDX, 9051, (double*)((nint)dialog + 160));
        DDV_MinMaxDouble(pDX, (double*)((nint)dialog + 160), 0.1, 1000.0);
        DDX_Text(pDX, 9054, (double*)((nint)dialog + 168));
        DDV_MinMaxDouble(pDX, (double*)((nint)dialog + 168), 0.1, 1000.0);
        DDX_Text(pDX, 9218, (double*)((nint)dialog + 176));
        DDV_MinMaxDouble(pDX, (double*)((nint)dialog + 176), 0.1, 1000.0);
        DDX_Text(pDX, 9044, (ATL.bo*)((nint)dialog + 184));
        DDV_MaxChars(pDX, (ATL.bo*)((nint)dialog + 184), 254);
        DDX_Text(pDX, 9045, (ATL.bo*)((nint)dialog + 188));
        DDV_MaxChars(pDX, (ATL.bo*)((nint)dialog + 188), 254);
        DDX_Text(pDX, 9046, (ATL.bo*)((nint)dialog + 192));
        DDV_MaxChars(pDX, (ATL.bo*)((nint)dialog + 192), 254);
        DDX_Text(pDX, 8657, (ATL.bo*)((nint)dialog + 196));
        DDV_MaxChars(pDX, (ATL.bo*)((nint)dialog + 196), 254);
        DDX_Text(pDX, 8660, (ATL.bo*)((nint)dialog + 200));
        DDV_MaxChars(pDX, (ATL.bo*)((nint)dialog + 200), 254);
        DDX_Text(pDX, 8632, (ATL.bo*)((nint)dialog + 204));
        DDV_MaxChars(pDX, (ATL.bo*)((nint)dialog + 204), 254);
    }

    internal static unsafe AFX_MSGMAP* krd(CVolumenConfigurarTransporte2* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = kre();
        return messageMap;
    }

    internal static unsafe CRuntimeClass* kri() {
        CRuntimeClass* runtimeClass;
        runtimeClass = Mfc.CPropertyPage_GetThisClass();
        return runtimeClass;
    }

    internal static unsafe void krn(CVolumenConfigurarTransporte3* dialog, CDataExchange* pDX) {
    }

    internal static unsafe AFX_MSGMAP* kro(CVolumenConfigurarTransporte3* dialog) {
        AFX_MSGMAP* messageMap;
        messageMap = krp();
        return messageMap;
    }

    internal static unsafe CRuntimeClass* ksa() {
        CRuntimeClass* runtimeClass;
        runtimeClass = Mfc.CPropertyPage_GetThisClass();
        return runtimeClass;
    }

    /// <summary>
    /// Binds 14 controls to window objects laid out 88 bytes apart, from dialog+136 to +1280: 136 +
    /// 13 × 88 = 1280. Control IDs 9495–9489 and 9190–9184 are interleaved, so an ID's position in
    /// this list does not follow from its number.
    /// </summary>
    internal static unsafe void ksf(CVolumenConfigurarTransporte4* dialog, CDataExchange* pDX) {
        DDX_Control(pDX, 9495, (CWnd*)((nint)dialog + 136));
        DDX_Control(pDX, 9493, (CWnd*)((nint)dialog + 224));
        DDX_Control(pDX, 9491, (CWnd*)((nint)dialog + 312));
        DDX_Control(pDX, 9494, (CWnd*)((nint)dialog + 400));
        DDX_Control(pDX, 9492, (CWnd*)((nint)dialog + 488));
        DDX_Control(pDX, 9490, (CWnd*)((nint)dialog + 576));
        DDX_Control(pDX, 9489, (CWnd*)((nint)dialog + 664));
        DDX_Control(pDX, 9187, (CWnd*)((nint)dialog + 752));
        DDX_Control(pDX, 9190, (CWnd*)((nint)dialog + 840));
        DDX_Control(pDX, 9186, (CWnd*)((nint)dialog + 928));
        DDX_Control(pDX, 9189, (CWnd*)((nint)dialog + 1016));
        DDX_Control(pDX, 9185, (CWnd*)((nint)dialog + 1104));
        DDX_Control(pDX, 9188, (CWnd*)((nint)dialog + 1192));
        DDX_Control(pDX, 9184, (CWnd*)((nint)dialog + 1280));
    }
}
