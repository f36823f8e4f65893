internal unsafe partial class Module1 {
    /// <summary>
    /// Releases eight GDI objects embedded at offsets 84 to 140, spaced 8 bytes apart. Each block
    /// tests the int four bytes into its object, for example offset 96 for the object at 92, and
    /// calls DeleteObject only when that value is nonzero. Objects that were never created are
    /// therefore skipped. The release order is 92, 100, 84, then 108 through 140.
    /// </summary>
    internal static unsafe void fjk(CMacSliderCtrl* b) {
        if (*(int*)((nint)b + 96) != 0) {
            Mfc.CGdiObject_DeleteObject((CGdiObject*)((nint)b + 92));
        }
        if (*(int*)((nint)b + 104) != 0) {
            Mfc.CGdiObject_DeleteObject((CGdiObject*)((nint)b + 100));
        }
        if (*(int*)((nint)b + 88) != 0) {
            Mfc.CGdiObject_DeleteObject((CGdiObject*)((nint)b + 84));
        }
        if (*(int*)((nint)b + 112) != 0) {
            Mfc.CGdiObject_DeleteObject((CGdiObject*)((nint)b + 108));
        }
        if (*(int*)((nint)b + 120) != 0) {
            Mfc.CGdiObject_DeleteObject((CGdiObject*)((nint)b + 116));
        }
        if (*(int*)((nint)b + 128) != 0) {
            Mfc.CGdiObject_DeleteObject((CGdiObject*)((nint)b + 124));
        }
        if (*(int*)((nint)b + 136) != 0) {
            Mfc.CGdiObject_DeleteObject((CGdiObject*)((nint)b + 132));
        }
        if (*(int*)((nint)b + 144) != 0) {
            Mfc.CGdiObject_DeleteObject((CGdiObject*)((nint)b + 140));
        }
    }
    /// <summary>
    /// Stores the color at offset 156 before calling fji and fjj, so both see the new value. It
    /// then redraws the window whose handle sits at offset 32, so the change shows at once.
    /// </summary>
    internal static unsafe void fjl(CMacSliderCtrl* b, uint crColor) {
        *(int*)((nint)b + 156) = (int)crColor;
        fji(b);
        fjj(b);
        RedrawWindow(*(int*)((nint)b + 32), 0, 0, 261U);
    }
    /// <summary>
    /// Exchanges two text fields with the dialog: the string at offset 116 with control 15252,
    /// capped at 500 characters, and the string at 120 with control 15255, capped at 100. Each
    /// DDV_MaxChars runs right after its DDX_Text, so it checks the value just exchanged.
    /// </summary>
    internal static unsafe void fjo(CProcesoInterseccion* b, CDataExchange* pDX) {
        CProcesoInterseccion* local = (CProcesoInterseccion*)((nint)b + 116);
        DDX_Text(pDX, 15252, (ATL.bf*)local);
        DDV_MaxChars(pDX, (ATL.bf*)local, 500);
        CProcesoInterseccion* local2 = (CProcesoInterseccion*)((nint)b + 120);
        DDX_Text(pDX, 15255, (ATL.bf*)local2);
        DDV_MaxChars(pDX, (ATL.bf*)local2, 100);
    }
    /// <summary>
    /// Returns the message map from fjq; the instance pointer is not used.
    /// </summary>
    internal static unsafe AFX_MSGMAP* fjp(CProcesoInterseccion* b) {
        return fjq();
    }
    internal static unsafe void fjr(CProcesoInterseccion* b, sbyte* e) {
        // Converts the narrow string to wide characters and writes it into control 15252; fjs does
        // the same for 15255, the two controls that fjo exchanges.
        Mfc.SetWindowTextW(Mfc.GetDlgItem((CWnd*)b, 15252), chartowide(e));
    }
    internal static unsafe void fjs(CProcesoInterseccion* b, sbyte* e) {
        Mfc.SetWindowTextW(Mfc.GetDlgItem((CWnd*)b, 15255), chartowide(e));
    }
    /// <summary>
    /// Frees every node of the _RECUADRO chain whose head is stored in *e, following the link at
    /// offset 64.
    /// </summary>
    internal static unsafe bool fjw(CRecuadro* b, _RECUADRO** e) {
        _RECUADRO* i = (_RECUADRO*)*(int*)e;
        while (i != null) {
            // The next link is read before free, because the node's memory can't be touched
            // afterwards.
            _RECUADRO* l = (_RECUADRO*)*(int*)((nint)i + 64);
            free(i);
            i = l;
        }
        *(int*)e = 0;
        return true;
    }
    /// <summary>
    /// Subtracts the double at offset 0 from the one at offset 16; fka below gives offset 8 minus
    /// offset 24. With doubles 10, 50, 30, 20 at offsets 0, 8, 16, 24, fjz yields 20 and fka yields
    /// 30.
    /// </summary>
    internal static unsafe double fjz(CRecuadro* b, _RECUADRO* e) {
        return *(double*)((nint)e + 16) - *(double*)e;
    }
    internal static unsafe double fka(CRecuadro* b, _RECUADRO* e) {
        return *(double*)((nint)e + 8) - *(double*)((nint)e + 24);
    }
    internal static unsafe void fke(CSeleccionarBloque* b, CDataExchange* pDX) {
        DDX_Control(pDX, 14028, (CWnd*)((nint)b + 116));
    }
    internal static unsafe AFX_MSGMAP* fkf(CSeleccionarBloque* b) {
        return fkg();
    }
    internal static unsafe void fkm(CSeleccionarCapa* b, CDataExchange* pDX) {
        // Binds three child controls to member objects: control 14010 to offset 120, and controls
        // 1 and 2 to offsets 208 and 292.
        DDX_Control(pDX, 14010, (CWnd*)((nint)b + 120));
        DDX_Control(pDX, 1, (CWnd*)((nint)b + 208));
        DDX_Control(pDX, 2, (CWnd*)((nint)b + 292));
    }
    internal static unsafe AFX_MSGMAP* fkn(CSeleccionarCapa* b) {
        return fko();
    }
    internal static unsafe void fks(CWnd* b, uint nFlags, CPoint point) {
        // Passes the mouse message on to default window processing and does nothing else.
        Mfc.Default(b);
    }
    internal static unsafe AFX_MSGMAP* fkw(CSeleccionarColor* b) {
        return fkx();
    }
    internal static unsafe void flb(CSeleccionarColorDlg* b, CDataExchange* pDX) {
        // Binds five controls to members at offsets 116 to 480. It then exchanges the integer at
        // offset 572 with control 15042 and rejects values outside 0 to 255 inclusive.
        DDX_Control(pDX, 15041, (CWnd*)((nint)b + 116));
        DDX_Control(pDX, 15055, (CWnd*)((nint)b + 204));
        DDX_Control(pDX, 15054, (CWnd*)((nint)b + 296));
        DDX_Control(pDX, 15053, (CWnd*)((nint)b + 388));
        DDX_Control(pDX, 15056, (CWnd*)((nint)b + 480));
        CSeleccionarColorDlg* local = (CSeleccionarColorDlg*)((nint)b + 572);
        DDX_Text(pDX, 15042, (int*)local);
        DDV_MinMaxInt(pDX, *(int*)local, 0, 255);
    }
    internal static unsafe AFX_MSGMAP* flc(CSeleccionarColorDlg* b) {
        return fld();
    }
    internal static unsafe void flm(CSeleccionarEstilo* b, CDataExchange* pDX) {
        DDX_Control(pDX, 1025, (CWnd*)((nint)b + 120));
    }
    internal static unsafe AFX_MSGMAP* fln(CSeleccionarEstilo* b) {
        return flo();
    }
    internal static unsafe void flr(CSeleccionarEstilo* b) {
        // Sends message 392 to the control whose handle is at offset 152 to get an index. It then
        // sends message 393 with that index and the string at offset 116 converted to wide
        // characters. The base OnOK call comes last, so both messages reach the control before the
        // dialog handler finishes.
        int e = (int)SendMessageW(*(int*)((nint)b + 152), 392U, 0U, (ATL.bf*)0);
        char* e2 = chartowide(*(int*)((nint)b + 116));
        SendMessageW(*(int*)((nint)b + 152), 393U, (uint)e, (ATL.bf*)e2);
        Mfc.CDialog_OnOK((CDialog*)b);
    }
    internal static unsafe _TREEITEM* fly(CTreeCtrl* b, _TREEITEM* hItem, uint nCode) {
        // Sends message 4362 to the tree window, with the caller's code and item as parameters,
        // and returns the result as an item handle. flz sends the same message with code 9 and no
        // item; fty sends it with code 3.
        return (_TREEITEM*)SendMessageW(*(int*)((nint)b + 32), 4362U, nCode, (ATL.bf*)hItem);
    }
    internal static unsafe _TREEITEM* flz(CTreeCtrl* b) {
        return (_TREEITEM*)SendMessageW(*(int*)((nint)b + 32), 4362U, 9U, (ATL.bf*)0);
    }
    internal static unsafe int fma(CTreeCtrl* b, _TREEITEM* hItem, char* lpszItem) {
        return Mfc.CTreeCtrl_SetItem(b, hItem, 1U, lpszItem, 0, 0, 0U, 0U, 0);
    }
    internal static unsafe CRuntimeClass* fmb() {
        return TreeCtrlGetThisClass();
    }
    internal static unsafe AFX_MSGMAP* fmd(CTreeOptionsCtrl* b) {
        return fme();
    }
    internal static unsafe _TREEITEM* fmk(CTreeOptionsCtrl* b, char* lpszItem, int nImage, _TREEITEM* hParent) {
        // Inserts a child of hParent with mask 35, using nImage as both the normal and the
        // selected image. A second SetItem with mask 4 and no other values follows. The new handle
        // is returned.
        _TREEITEM* e = TreeCtrlInsertItem((CTreeCtrl*)b, 35U, lpszItem, nImage, nImage, 0U, 0U, 0, hParent, -65534);
        Mfc.CTreeCtrl_SetItem((CTreeCtrl*)b, e, 4U, null, 0, 0, 0U, 0U, 0);
        return e;
    }
    internal static unsafe _TREEITEM* fml(CTreeOptionsCtrl* b, char* lpszItem, _TREEITEM* hParent, int bCheck) {
        // Inserts the item like fmk but with image 0, then lets fmo set the image pair from
        // bCheck. The checked state is thus shown by the item's image index.
        _TREEITEM* e = TreeCtrlInsertItem((CTreeCtrl*)b, 35U, lpszItem, 0, 0, 0U, 0U, 0, hParent, -65534);
        Mfc.CTreeCtrl_SetItem((CTreeCtrl*)b, e, 4U, null, 0, 0, 0U, 0U, 0);
        fmo(b, e, bCheck);
        return e;
    }
    /// <summary>
    /// Sets both the image and the selected image of the item (mask 34) to 1 when bCheck is nonzero
    /// and to 0 otherwise. The SetItem result is returned unchanged.
    /// </summary>
    internal static unsafe int fmo(CTreeOptionsCtrl* b, _TREEITEM* hItem, int bCheck) {
        int e;
        if (bCheck != 0) {
            e = Mfc.CTreeCtrl_SetItem((CTreeCtrl*)b, hItem, 34U, null, 1, 1, 0U, 0U, 0);
        } else {
            e = Mfc.CTreeCtrl_SetItem((CTreeCtrl*)b, hItem, 34U, null, 0, 0, 0U, 0U, 0);
        }
        return e;
    }
    internal static unsafe void fmu(CTreeOptionsCtrl* b) {
        // Default processing runs first. The image list at offset 96 is then built from the bitmap
        // resource ID stored at offset 104, with 16-pixel images, a grow size of 1 and a mask
        // color.
        Mfc.Default((CWnd*)b);
        CImageList* local = (CImageList*)((nint)b + 96);
        Mfc.CImageList_Create(local, (uint)(*(int*)((nint)b + 104)), 16, 1, 16711935U);
        _IMAGELIST* e;
        if (local == null) {
            e = (_IMAGELIST*)0;
        } else {
            // Reads the raw image-list handle from offset 4 of the CImageList object and sends it
            // to the tree with message 4361. The message result is handed to hkz.
            e = (_IMAGELIST*)*(int*)((nint)local + 4);
        }
        hkz((int)SendMessageW(*(int*)((nint)b + 32), 4361U, 0U, (ATL.bf*)e));
    }
    internal static unsafe void fnb(CTreeOptionsCtrl* b, _TREEITEM* hItem, ATL.bf* sEditText) {
        fmw(b, hItem, sEditText);
    }
    internal static unsafe void fnc(CTreeOptionsCtrl* b) {
        fmx(b);
        hln((CTreeCtrl*)b);
    }
    internal static unsafe void fnd(CTreeOptionsCtrl* b, uint nSBCode, uint nPos, CScrollBar* pScrollBar) {
        // When the int at offset 116 is nonzero, fmz and then fmx run before the scroll event is
        // passed on to hki. fne below does the same before hkh.
        if (*(int*)((nint)b + 116) != 0) {
            fmz(b);
            fmx(b);
        }
        hki((CWnd*)b, nSBCode, nPos, pScrollBar);
    }
    internal static unsafe void fne(CTreeOptionsCtrl* b, uint nSBCode, uint nPos, CScrollBar* pScrollBar) {
        if (*(int*)((nint)b + 116) != 0) {
            fmz(b);
            fmx(b);
        }
        hkh((CWnd*)b, nSBCode, nPos, pScrollBar);
    }
    internal static unsafe CObject* fng() {
        // Allocates 88 bytes and constructs a combo object in place with fnk. The flag becomes
        // true only after construction returns, so if fnk throws, the finally block hands the
        // memory to the unwinding delete helper. A failed allocation yields null without calling
        // fnk.
        CTreeOptionsCombo* b = (CTreeOptionsCombo*)@new(88U);
        bool flag = false;
        CObject* result;
        try {
            if (b != null) {
                result = (CObject*)fnk(b);
                flag = true;
            } else {
                result = (CObject*)0;
                flag = true;
            }
        } finally {
            if (!flag) {
                ___CxxCallUnwindDelDtor((delegate*<void*,void>)(&Crt.delete), b);
            }
        }
        return result;
    }
    internal static unsafe CRuntimeClass* fnh() {
        return ComboBoxGetThisClass();
    }
    internal static unsafe AFX_MSGMAP* fnn(CTreeOptionsCombo* b) {
        return fno();
    }
    internal static unsafe uint fnp(CTreeOptionsCombo* b) {
        return 1344274435U;
    }
    internal static unsafe int fnq(CTreeOptionsCombo* b) {
        return 100;
    }
    internal static unsafe int fnr(CTreeOptionsCombo* b) {
        return 100;
    }
    internal static unsafe CObject* fns() {
        // Follows the same allocate-then-construct pattern as fng, for an edit object built by
        // fnw.
        CTreeOptionsEdit* b = (CTreeOptionsEdit*)@new(88U);
        bool flag = false;
        CObject* result;
        try {
            if (b != null) {
                result = (CObject*)fnw(b);
                flag = true;
            } else {
                result = (CObject*)0;
                flag = true;
            }
        } finally {
            if (!flag) {
                ___CxxCallUnwindDelDtor((delegate*<void*,void>)(&Crt.delete), b);
            }
        }
        return result;
    }
    internal static unsafe CRuntimeClass* fnt() {
        return EditGetThisClass();
    }
    internal static unsafe AFX_MSGMAP* fnz(CTreeOptionsEdit* b) {
        return foa();
    }
    internal static unsafe uint fob(CTreeOptionsEdit* b) {
        return 1342177408U;
    }
    internal static unsafe int foc(CTreeOptionsEdit* b) {
        return 100;
    }
    internal static unsafe bool fog(ATL.bf* str1, ATL.bf* str2) {
        // Returns true when CStringCompare reports a nonzero result for str1 against the text held
        // by str2.
        int b = CStringCompare(str1, GetString((ATL.bg*)str2));
        return (bool)(b != 0);
    }
    /// <summary>
    /// Resets a freshly allocated _PGRAFICO. The flag byte at 0 becomes 0, the ints at 4, 8 and 12
    /// become -1, and the ints at 20, 24 and 28 become 0; offset 16 is not written. The same
    /// pointer is returned so fon can use it directly.
    /// </summary>
    internal static unsafe _PGRAFICO* foh(_PGRAFICO* b) {
        *(sbyte*)b = 0;
        *(int*)((nint)b + 12) = -1;
        *(int*)((nint)b + 8) = -1;
        *(int*)((nint)b + 4) = -1;
        *(int*)((nint)b + 20) = 0;
        *(int*)((nint)b + 28) = 0;
        *(int*)((nint)b + 24) = 0;
        return b;
    }
    /// <summary>
    /// Sets offset 4 to 0 and offsets 8 and 12 to 3, then returns true.
    /// </summary>
    internal static unsafe bool fol(CVarGrafico* b) {
        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 3;
        *(int*)((nint)b + 12) = 3;
        return true;
    }
    /// <summary>
    /// Creates a 32-byte _PGRAFICO node and links it into the doubly linked list whose head pointer
    /// is *__unnamed000. The next link is at offset 24 and the previous link at 28, both stored as
    /// 32-bit ints. __unnamed001 is the anchor: the node is appended after it only when the anchor
    /// is the tail and insertar is false. In every other case the node goes before the anchor.
    /// Returns the node, or null when allocation fails.
    /// </summary>
    internal static unsafe _PGRAFICO* fon(CVarGrafico* b, _PGRAFICO** __unnamed000, _PGRAFICO* __unnamed001, bool insertar,
                                        bool creada, tagRECT* rect, CGrafico* grafico) {
        _PGRAFICO* e = (_PGRAFICO*)@new(32U);
        bool flag = false;
        _PGRAFICO* e2;
        try {
            // foh runs only after allocation succeeds. If foh throws, the flag stays false and the
            // finally block deletes the memory.
            if (e != null) {
                e2 = foh(e);
                flag = true;
            } else {
                e2 = (_PGRAFICO*)0;
                flag = true;
            }
        } finally {
            if (!flag) {
                delete(e);
            }
        }
        _PGRAFICO* e3 = e2;
        if (e3 == null) {
            return null;
        }
        // Copies the rectangle as left, top, right, bottom into offsets 4, 8, 12 and 16. Without a
        // rect, offsets 4 to 12 keep foh's -1.
        if (rect != null) {
            *(int*)((nint)e3 + 16) = *(int*)((nint)rect + 12);
            *(int*)((nint)e3 + 4) = *(int*)rect;
            *(int*)((nint)e3 + 12) = *(int*)((nint)rect + 8);
            *(int*)((nint)e3 + 8) = *(int*)((nint)rect + 4);
        }
        // Stores the graph pointer as a 32-bit int at offset 20; the flag byte then takes creada,
        // and both links are cleared.
        if (grafico != null) {
            *(int*)((nint)e3 + 20) = (int)grafico;
        }
        *(bool*)e3 = creada;
        *(int*)((nint)e3 + 24) = 0;
        *(int*)((nint)e3 + 28) = 0;
        _PGRAFICO* e4 = (_PGRAFICO*)(*(int*)__unnamed000);
        // An empty list makes the new node the head, with no neighbours.
        if (e4 == null) {
            *(int*)__unnamed000 = (int)e3;
            return e3;
        }
        // With no anchor given, the loop walks next links from the head to the tail and uses the
        // tail as the anchor. For a list A, B, insertar false appends to give A, B, N, while
        // insertar true inserts before the tail to give A, N, B.
        if (__unnamed001 == null) {
            __unnamed001 = e4;
            _PGRAFICO* next = (_PGRAFICO*)(*(int*)((nint)__unnamed001 + 24));
            while (next != null) {
                __unnamed001 = next;
                next = (_PGRAFICO*)(*(int*)((nint)__unnamed001 + 24));
            }
        }
        // Appending happens only at the tail. An anchor that has a successor falls through to
        // insertion before it, even when insertar is false.
        if (*(int*)((nint)__unnamed001 + 24) == 0 && !insertar) {
            *(int*)((nint)__unnamed001 + 24) = (int)e3;
            *(int*)((nint)e3 + 28) = (int)__unnamed001;
            return e3;
        }
        _PGRAFICO* e5 = (_PGRAFICO*)(*(int*)((nint)__unnamed001 + 28));
        // An anchor with no predecessor is the head, so the new node replaces it as head and
        // points forward to it.
        if (e5 == null) {
            *(int*)__unnamed000 = (int)e3;
            *(int*)((nint)e3 + 24) = (int)__unnamed001;
            *(int*)((nint)__unnamed001 + 28) = (int)e3;
            return e3;
        }
        *(int*)((nint)e5 + 24) = (int)e3;
        *(int*)((nint)e3 + 28) = (int)e5;
        *(int*)((nint)e3 + 24) = (int)__unnamed001;
        *(int*)((nint)__unnamed001 + 28) = (int)e3;
        return e3;
    }
    internal static unsafe CRuntimeClass* foq() {
        return Mfc.CWnd_GetThisClass();
    }
    internal static unsafe void fot(CViewPro* b, int e) {
        // Sets a dispatch property by ID on the hosted control. The second argument is the VARIANT
        // type: 3 for a 4-byte integer, as here, 2 for the short setters, 8 for the string
        // setters, and 11 in fpk, which passes its int as a boolean.
        SetProperty((CWnd*)b, 1, 3, e);
    }
    internal static unsafe void fou(CViewPro* b, short e) {
        SetProperty((CWnd*)b, 93, 2, e);
    }
    internal static unsafe void fov(CViewPro* b, int e) {
        SetProperty((CWnd*)b, 6, 3, e);
    }
    internal static unsafe void fow(CViewPro* b, int e) {
        SetProperty((CWnd*)b, 7, 3, e);
    }
    internal static unsafe void fox(CViewPro* b, int e) {
        SetProperty((CWnd*)b, 8, 3, e);
    }
    internal static unsafe void foy(CViewPro* b, int e) {
        SetProperty((CWnd*)b, 9, 3, e);
    }
    internal static unsafe void foz(CViewPro* b, short e) {
        SetProperty((CWnd*)b, 99, 2, e);
    }
    internal static unsafe void fpa(CViewPro* b, int e) {
        SetProperty((CWnd*)b, 101, 3, e);
    }
    internal static unsafe void fpc(CViewPro* b, int e) {
        SetProperty((CWnd*)b, 102, 3, e);
    }
    internal static unsafe void fpd(CViewPro* b, int e) {
        SetProperty((CWnd*)b, 16, 3, e);
    }
    internal static unsafe void fpf(CViewPro* b, int e) {
        SetProperty((CWnd*)b, 20, 3, e);
    }
    internal static unsafe void fpg(CViewPro* b, int e) {
        SetProperty((CWnd*)b, 23, 3, e);
    }
    internal static unsafe void fph(CViewPro* b, int e) {
        SetProperty((CWnd*)b, 24, 3, e);
    }
    internal static unsafe void fpi(CViewPro* b, int e) {
        SetProperty((CWnd*)b, 25, 3, e);
    }
    internal static unsafe void fpj(CViewPro* b, char* e) {
        SetProperty((CWnd*)b, -517, 8, (ushort*)e);
    }
    internal static unsafe void fpk(CViewPro* b, int e) {
        SetProperty((CWnd*)b, 28, 11, e);
    }
    internal static unsafe void fpl(CViewPro* b, short e) {
        SetProperty((CWnd*)b, 31, 2, e);
    }
    internal static unsafe void fpm(CViewPro* b, char* e) {
        SetProperty((CWnd*)b, 36, 8, (ushort*)e);
    }
    internal static unsafe void fpn(CViewPro* b, int e) {
        SetProperty((CWnd*)b, 43, 3, e);
    }
    internal static unsafe void fpo(CViewPro* b, char* e) {
        SetProperty((CWnd*)b, 44, 8, (ushort*)e);
    }
    internal static unsafe void fpp(CViewPro* b, char* e) {
        SetProperty((CWnd*)b, 45, 8, (ushort*)e);
    }
    internal static unsafe void fpr(CViewPro* b, char* e) {
        SetProperty((CWnd*)b, 85, 8, (ushort*)e);
    }
    internal static unsafe void fps(CViewPro* b, char* e) {
        SetProperty((CWnd*)b, 87, 8, (ushort*)e);
    }
    internal static unsafe void fpx(CViewPro* b) {
        // Invokes dispatch member 230 as a method, with no arguments and no return value.
        InvokeHelper((CWnd*)b, 230, 1, null, null, null);
    }
    /// <summary>
    /// Fills a rectangle in left, top, right, bottom order at offsets 0, 4, 8, 12 and returns it
    /// for chaining.
    /// </summary>
    internal static unsafe CRect* fpz(CRect* e, int l, int t, int r, int b) {
        *(int*)e = l;
        *(int*)((nint)e + 4) = t;
        *(int*)((nint)e + 8) = r;
        *(int*)((nint)e + 12) = b;
        return e;
    }
    internal static unsafe int fqb(CObList* b) {
        // Reads the element count from offset 12; fqc returns the head node at offset 4 as the
        // first position.
        return *(int*)((nint)b + 12);
    }
    internal static unsafe __POSITION* fqc(CObList* b) {
        return (__POSITION*)(*(int*)((nint)b + 4));
    }
    /// <summary>
    /// Returns a pointer to the element at offset 8 of the node at *rPosition and advances the
    /// caller's position to that node's next link, read from offset 0. A null position throws an
    /// invalid-argument exception before any read. After the tail, the position becomes null, which
    /// ends a caller's loop.
    /// </summary>
    internal static unsafe CObject** fqd(CObList* b, __POSITION** rPosition) {
        CObList.CNode* e = (CObList.CNode*)*(int*)rPosition;
        if (e == null) {
            AfxThrowInvalidArgException();
        }
        *(int*)rPosition = *(int*)e;
        return (CObject**)((nint)e + 8);
    }
    internal static unsafe CObject** fqe(CObList* b, __POSITION* position) {
        // Returns a pointer to the element stored in the node the position designates, without
        // moving the position. A null position throws.
        if (position == null) {
            AfxThrowInvalidArgException();
        }
        return (CObject**)((nint)position + 8);
    }
    internal static unsafe int fqi(CFont* b, int nHeight, int nWidth, int nEscapement,
                                 int nOrientation, int nWeight, byte bItalic, byte bUnderline,
                                 byte cStrikeOut, byte nCharSet, byte nOutPrecision,
                                 byte nClipPrecision, byte nQuality, byte nPitchAndFamily, char* lpszFacename) {
        // Creates a font from the given parameters and attaches the new handle to the CFont. The
        // attach result is returned.
        return Mfc.CGdiObject_Attach((CGdiObject*)b, (void*)CreateFontW(nHeight, nWidth, nEscapement, nOrientation, nWeight,
                                                   bItalic, bUnderline, cStrikeOut, nCharSet, nOutPrecision,
                                                   nClipPrecision, nQuality, nPitchAndFamily, lpszFacename));
    }
    internal static unsafe int fqk(CDC* b, tagPOINT* lpPoints, int nCount) {
        // Polygon and Rectangle draw on the handle at offset 4, while fqm reads text metrics from
        // the handle at offset 8.
        return Polygon(*(int*)((nint)b + 4), lpPoints, nCount);
    }
    internal static unsafe int fql(CDC* b, int x1, int y1, int x2, int y2) {
        return Rectangle(*(int*)((nint)b + 4), x1, y1, x2, y2);
    }
    internal static unsafe int fqm(CDC* b, tagTEXTMETRICW* lpMetrics) {
        return GetTextMetricsW(*(int*)((nint)b + 8), lpMetrics);
    }
    internal static unsafe AFX_MSGMAP* fqq(CGraph* b) {
        return fqr();
    }
    /// <summary>
    /// Stores the graph type at offset 92; types 30, 31, 32 and 320 also set the int at 256 to 1.
    /// Nothing here resets that flag, so it stays set if the type changes later.
    /// </summary>
    internal static unsafe void fqs(CGraph* b, int gType) {
        *(int*)((nint)b + 92) = gType;
        if (gType == 30 || gType == 31 || gType == 32 || gType == 320) {
            *(int*)((nint)b + 256) = 1;
        }
    }
    internal static unsafe void fqt(CGraph* b, int alignValue) {
        *(int*)((nint)b + 180) = alignValue;
    }
    internal static unsafe void fqu(CGraph* b, int dataGroup, uint groupColor) {
        // Wraps a group number and a color in an 8-byte CGraphDataColor and appends it to the list
        // at offset 108. If construction throws, the memory is deleted; a failed allocation
        // appends null.
        CGraphDataColor* e = (CGraphDataColor*)@new(8U);
        bool flag = false;
        CObject* result;
        try {
            if (e != null) {
                result = (CObject*)frz(e, dataGroup, groupColor);
                flag = true;
            } else {
                result = (CObject*)0;
                flag = true;
            }
        } finally {
            if (!flag) {
                delete(e);
            }
        }
        ObListAddTail(*(int*)((nint)b + 108), result);
    }
    /// <summary>
    /// Converts the value that fst returns into scaled units relative to the axis. When the minimum
    /// tick at 152 is positive, that minimum is subtracted first; otherwise, when the maximum at
    /// 156 is negative, the maximum is subtracted; otherwise the raw value is scaled. With min 10,
    /// value 25 and scale 2 the result is 30; with min -5, max -1 and value -3 it is -4. The cast
    /// truncates toward zero.
    /// </summary>
    internal static unsafe int fqv(CGraph* b, int dataSet, CGraphSeries* tmpSeries, double dataScale) {
        if (*(int*)((nint)b + 152) > 0) {
            return (int)((fst(tmpSeries, dataSet) - *(int*)((nint)b + 152)) * dataScale);
        }
        if (*(int*)((nint)b + 156) < 0) {
            return (int)((fst(tmpSeries, dataSet) - *(int*)((nint)b + 156)) * dataScale);
        }
        return (int)(fst(tmpSeries, dataSet) * dataScale);
    }
    internal static unsafe void fqz(CGraph* b, CGraphSeries* dataSet) {
        // Keeps offset 160 as the largest value fsu has reported for any series added, then
        // appends the series to the list at offset 88.
        int e = fsu(dataSet);
        if (e > *(int*)((nint)b + 160)) {
            *(int*)((nint)b + 160) = e;
        }
        ObListAddTail(*(int*)((nint)b + 88), (CObject*)dataSet);
    }
    internal static unsafe void frf(CGraph* b, int hasGridLines) {
        *(int*)((nint)b + 196) = hasGridLines;
    }
    /// <summary>
    /// Sets the tick range and derives the tick step at 84 and the label count at 148. A maximum at
    /// or below minTick is replaced by minTick + 1, so the span e is at least 1. When tickStep
    /// exceeds the span, the step becomes the span and the count 1; otherwise the count is span /
    /// tickStep rounded up. For 0, 100, 30: 100 / 30 = 3, and 3 * 30 = 90 &lt; 100 raises the count
    /// to 4. tickStep must be nonzero, since zero reaches the integer division.
    /// </summary>
    internal static unsafe void frg(CGraph* b, int minTick, int maxTick, int tickStep) {
        *(int*)((nint)b + 156) = maxTick;
        *(int*)((nint)b + 152) = minTick;
        if (maxTick - minTick == 0) {
            *(int*)((nint)b + 156) = minTick + 1;
        }
        if (*(int*)((nint)b + 156) < minTick) {
            *(int*)((nint)b + 156) = minTick + 1;
        }
        int e = *(int*)((nint)b + 156) - minTick;
        CGraph* labelIncrement;
        if (tickStep > e) {
            *(int*)((nint)b + 84) = e;
            labelIncrement = (CGraph*)((nint)b + 148);
            *(int*)labelIncrement = 1;
        } else {
            *(int*)((nint)b + 84) = tickStep;
            labelIncrement = (CGraph*)((nint)b + 148);
            *(int*)labelIncrement = e / tickStep;
        }
        int e2 = *(int*)labelIncrement;
        if (e2 * tickStep < e) {
            *(int*)labelIncrement = e2 + 1;
        }
    }
    internal static unsafe void frm(CGraph* b, CDC* pDC) {
        // Dispatches drawing on the quadrant mode at 224: values 1 to 4 select frn to frq, and any
        // other value draws nothing.
        int e = *(int*)((nint)b + 224);
        if (e == 1) {
            frn(b, pDC);
        } else if (e == 2) {
            fro(b, pDC);
        } else if (e == 3) {
            frp(b, pDC);
        } else if (e == 4) {
            frq(b, pDC);
        }
    }
    /// <summary>
    /// Runs the label's destructor body, then frees the object only when bit 0 of e is set. With
    /// that bit clear, the memory stays with the caller. The pointer is returned either way.
    /// </summary>
    internal static unsafe void* frw(CGraphPieLabel* b, uint e) {
        fsn(b);
        if ((e & 1U) != 0U) {
            delete(b);
        }
        return b;
    }
    internal static unsafe void fry(CGraph* b, int quads) {
        // Graph types 2, 4, 31 and 32 leave the mode unchanged.
        int e = *(int*)((nint)b + 92);
        if (e == 2 || e == 4 || e == 31 || e == 32) {
            return;
        }
        // The unsigned comparison accepts only quads 1 to 4. For 0, quads - 1 wraps to 4294967295
        // and fails, so the mode falls back to 1 without setting the flag at 228.
        if ((uint)(quads - 1) <= 3) {
            *(int*)((nint)b + 224) = quads;
            *(int*)((nint)b + 228) = 1;
        } else {
            *(int*)((nint)b + 224) = 1;
        }
    }
    internal static unsafe CGraphDataColor* frz(CGraphDataColor* b, int group, uint color) {
        *(int*)b = group;
        *(int*)((nint)b + 4) = (int)color;
        return b;
    }
    internal static unsafe uint fsa(CGraphDataColor* b) {
        return (uint)*(int*)((nint)b + 4);
    }
    internal static unsafe CGraphDataSet* fsb(CGraphDataSet* b) {
        *(int*)b = 0;
        *(int*)((nint)b + 4) = 0;
        return b;
    }
    internal static unsafe void fsc(CGraphDataSet* b, int x) {
        *(int*)b = x;
    }
    internal static unsafe void fsd(CGraphDataSet* b, int y) {
        *(int*)((nint)b + 4) = y;
    }
    internal static unsafe int fse(CGraphDataSet* b) {
        return *(int*)b;
    }
    internal static unsafe int fsf(CGraphDataSet* b) {
        return *(int*)((nint)b + 4);
    }
    internal static unsafe CGraphLegend* fsg(CGraphLegend* b) {
        // Creates the legend's item list, a CObList with block size 10, stores it at offset 4 and
        // sets the count at 0 to 0. If the list constructor throws, the memory goes to the
        // unwinding delete helper; a failed allocation stores null.
        CObList* e = (CObList*)@new(28U);
        bool flag = false;
        CObList* e2;
        try {
            if (e != null) {
                e2 = Mfc.CObList_Construct(e, 10);
                flag = true;
            } else {
                e2 = (CObList*)0;
                flag = true;
            }
        } finally {
            if (!flag) {
                ___CxxCallUnwindDelDtor((delegate*<void*,void>)(&Crt.delete), e);
            }
        }
        *(int*)((nint)b + 4) = (int)e2;
        *(int*)b = 0;
        return b;
    }
    internal static unsafe int fsj(CGraphLegend* b) {
        return *(int*)b;
    }
    internal static unsafe void fsk(CGraphLegendSet* b) {
        // Releases the string member at offset 4; fsn does the same for offset 28.
        CStringDestruct((ATL.bf*)((nint)b + 4));
    }
    internal static unsafe void fsn(CGraphPieLabel* b) {
        CStringDestruct((ATL.bf*)((nint)b + 28));
    }
    internal static unsafe void fsr(CGraphSeries* b, int xValue, int yValue) {
        // Allocates a zeroed data point, sets x and y, and appends it to the series list at offset
        // 4. If fsb throws, the memory is deleted.
        CGraphDataSet* b2 = (CGraphDataSet*)@new(8U);
        bool flag = false;
        CGraphDataSet* result;
        try {
            if (b2 != null) {
                result = fsb(b2);
                flag = true;
            } else {
                result = (CGraphDataSet*)0;
                flag = true;
            }
        } finally {
            if (!flag) {
                delete(b2);
            }
        }
        fsc(result, xValue);
        fsd(result, yValue);
        ObListAddTail(*(int*)((nint)b + 4), (CObject*)result);
    }
    /// <summary>
    /// Performs one MD5 round-one step. It adds F(B, C, D) = (B and C) or (not B and D), the
    /// message word X and the constant T to A, rotates A left by S bits, then adds B. The shift
    /// pair forms the rotation: for S = 7, the top 7 bits move to the bottom.
    /// </summary>
    internal static unsafe void ftb(CMD5Checksum* b, uint* A, uint B, uint C, uint D, uint X, uint S, uint T) {
        *(uint*)A += ((~B & D | B & C) + X + T);
        uint num = *(uint*)A;
        *(uint*)A = (num >> 32 - (int)S | num << (int)S) + B;
    }
    /// <summary>
    /// Uses MD5's G function: where a bit of D is set it takes B, otherwise C. The rotate-and-add
    /// is the same.
    /// </summary>
    internal static unsafe void ftc(CMD5Checksum* b, uint* A, uint B, uint C, uint D, uint X, uint S, uint T) {
        *(uint*)A += ((~D & C | B & D) + X + T);
        uint num = *(uint*)A;
        *(uint*)A = (num >> 32 - (int)S | num << (int)S) + B;
    }
    /// <summary>
    /// Uses MD5's H function, the plain exclusive or of B, C and D.
    /// </summary>
    internal static unsafe void ftd(CMD5Checksum* b, uint* A, uint B, uint C, uint D, uint X, uint S, uint T) {
        *(uint*)A += (((B ^ C ^ D) + X + T));
        uint num = *(uint*)A;
        *(uint*)A = (num >> 32 - (int)S | num << (int)S) + B;
    }
    internal static unsafe void fte(CMD5Checksum* b, uint* A, uint B, uint C, uint D, uint X, uint S, uint T) {
        *(uint*)A += ((~D | B) ^ C) + X + T;
        uint num = *(uint*)A;
        *(uint*)A = (num >> 32 - (int)S | num << (int)S) + B;
    }
    /// <summary>
    /// Packs bytes into little-endian 32-bit words, with byte 0 as the low byte and byte 3 as the
    /// high byte, whatever the host byte order. The word count is ((nLength - 1) &gt;&gt; 2) + 1,
    /// the length divided by 4 rounded up, so 64 bytes give 16 words. A zero length writes nothing.
    /// </summary>
    internal static unsafe void ftf(CMD5Checksum* b, uint* Output, byte* Input, uint nLength) {
        if (0U < nLength) {
            // Starts two bytes in, so input[-2] through input[1] are the four bytes of the current
            // word.
            byte* input = Input + 2;
            uint num = (nLength - 1U >> 2) + 1U;
            do {
                *Output = (uint)(((input[1] << 8 | input[0]) << 8 | input[-1]) << 8 | input[-2]);
                Output = Output + 1;
                input = input + 4;
                num -= 1U;
            } while (num != 0U);
        }
    }
    /// <summary>
    /// Reverses ftf, copying each word's four bytes to the output in memory order, with the same
    /// rounded-up word count. On a little-endian host this gives the byte encoding MD5 specifies.
    /// </summary>
    internal static unsafe void fti(CMD5Checksum* b, byte* Output, uint* Input, uint nLength) {
        if (0U < nLength) {
            byte* input = (byte*)Input + 2;
            byte* output = Output + 1;
            uint num = (nLength - 1U >> 2) + 1U;
            do {
                output[-1] = input[-2];
                output[0] = input[-1];
                output[1] = input[0];
                output[2] = input[1];
                input = input + 4;
                output = output + 4;
                num -= 1U;
            } while (num > 0U);
        }
    }
    internal static unsafe bool ftl(CMD5Checksum* b, sbyte* st) {
        return true;
    }
    internal static unsafe uint ftt(CMenu* b, uint nIDCheckItem, uint nCheck) {
        // Calls Win32 on the menu handle at offset 4 and returns its result, as do ftu and ftv.
        return CheckMenuItem(*(int*)((nint)b + 4), nIDCheckItem, nCheck);
    }
    internal static unsafe uint ftu(CMenu* b, uint nIDEnableItem, uint nEnable) {
        return (uint)EnableMenuItem(*(int*)((nint)b + 4), nIDEnableItem, nEnable);
    }
    internal static unsafe uint ftv(CMenu* b, int nPos) {
        return GetMenuItemID(*(int*)((nint)b + 4), nPos);
    }
    internal static unsafe int ftw(CMenu* b, uint nIDResource) {
        // Truncates the resource ID to 16 bits and passes it as a pointer value, the Win32 form
        // for integer resource IDs. The same value both locates the resource module and loads the
        // menu, and the loaded handle is then attached to the CMenu.
        ushort b2 = (ushort)nIDResource;
        return Mfc.CMenu_Attach(b, LoadMenuW(AfxFindResourceHandle((ushort*)(int)b2, 4), (ushort*)(int)b2));
    }
    internal static unsafe int ftx(CTreeCtrl* b, _TREEITEM* hItem, uint nCode) {
        // Sends message 4354 with the code and the item, returning the raw result; ftz sends 4363
        // with code 9.
        return SendMessageW(*(int*)((nint)b + 32), 4354U, nCode, (ATL.bf*)hItem);
    }
    internal static unsafe _TREEITEM* fty(CTreeCtrl* b, _TREEITEM* hItem) {
        return (_TREEITEM*)SendMessageW(*(int*)((nint)b + 32), 4362U, 3U, (ATL.bf*)hItem);
    }
    internal static unsafe int ftz(CTreeCtrl* b, _TREEITEM* hItem) {
        return SendMessageW(*(int*)((nint)b + 32), 4363U, 9U, (ATL.bf*)hItem);
    }
    internal static unsafe int fua(CTreeCtrl* b, _TREEITEM* hItem, uint nState, uint nStateMask) {
        // Changes only the state bits selected by nStateMask, through SetItem with mask 8.
        return Mfc.CTreeCtrl_SetItem(b, hItem, 8U, null, 0, 0, nState, nStateMask, 0);
    }
    internal static unsafe int fuc(CTabCtrl* b) {
        // Sends message 4875 with no arguments to the tab window at offset 32; fud sends 4876 with
        // the item index.
        return SendMessageW(*(int*)((nint)b + 32), 4875U, 0U, (ATL.bf*)0);
    }
    internal static unsafe int fud(CTabCtrl* b, int nItem) {
        return SendMessageW(*(int*)((nint)b + 32), 4876U, (uint)nItem, (ATL.bf*)0);
    }
    /// <summary>
    /// Stores the stub pointer as the id's 32-bit value and returns the id; fue reads it back.
    /// </summary>
    internal static unsafe AcDbObjectId* dxd(AcDbObjectId* b, AcDbStub* e) {
        *(int*)b = (int)e;
        return b;
    }
    internal static unsafe AcDbStub* fue(AcDbObjectId* b) {
        return (AcDbStub*)*(int*)b;
    }
}
