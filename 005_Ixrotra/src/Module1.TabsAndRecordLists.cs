internal partial class Module1
{
    /// <summary>
    /// Stores a drawing mode of 0, 1 or 2 at offset 88. If the control already has a window, it
    /// then adds style bit 8192 for a nonzero mode or removes it for mode zero, and repaints. It
    /// returns 1 on success. Any mode outside 0..2 returns 0 with nothing changed; for example,
    /// nType 3 returns 0 and leaves the stored mode as it was.
    /// </summary>
    internal static unsafe int ivq(CBaseTabCtrl* a, int nType)
    {
        int result;
        if ((nType < 0) || (nType > 2))
        {
            result = 0;
        }
        else
        {
            *(int*)((byte*)a + 88) = nType;
            int hWnd;
            // The window handle lives at offset 32, and a null control counts as having no window.
            // In that case only the stored mode changes, and ivw applies the style later when the
            // window is subclassed.
            if (a == null)
            {
                hWnd = 0;
            }
            else
            {
                hWnd = *(int*)((byte*)a + 32);
            }
            if (hWnd != 0)
            {
                if ((*(int*)((byte*)a + 88)) != 0)
                {
                    ModifyStyle((CWnd*)a, 0, 8192, 0);
                }
                else
                {
                    ModifyStyle((CWnd*)a, 8192, 0, 0);
                }
                // A null rectangle with erase flag 1 invalidates the whole client area, so every
                // tab is redrawn under the new style.
                InvalidateRect(*(int*)((byte*)a + 32), null, 1);
            }
            result = 1;
        }
        return result;
    }
    /// <summary>
    /// ivr, ivs and ivt take the draw structure but do nothing with it.
    /// </summary>
    internal static unsafe void ivr(CBaseTabCtrl* a, tagDRAWITEMSTRUCT* lpDrawItemStruct)
    {
    }
    internal static unsafe void ivs(CBaseTabCtrl* a, tagDRAWITEMSTRUCT* lpDrawItemStruct)
    {
    }
    internal static unsafe void ivt(CBaseTabCtrl* a, tagDRAWITEMSTRUCT* lpDrawItemStruct)
    {
    }
    /// <summary>
    /// Ignores bSelected and returns system color 15. ivv below likewise ignores it and returns
    /// system color 8.
    /// </summary>
    internal static unsafe uint ivu(CBaseTabCtrl* a, int bSelected)
    {
        return GetSysColor(15);
    }
    internal static unsafe uint ivv(CBaseTabCtrl* a, int bSelected)
    {
        return GetSysColor(8);
    }
    /// <summary>
    /// Runs the base subclass step first. It then reapplies style 8192 if a nonzero mode was stored
    /// at offset 88, which is how a mode set through ivq on a windowless control takes effect.
    /// </summary>
    internal static unsafe void ivw(CBaseTabCtrl* a)
    {
        PreSubclassWindow((CWnd*)a);
        if ((*(int*)((byte*)a + 88)) != 0)
        {
            ModifyStyle((CWnd*)a, 0, 8192, 0);
        }
    }
    /// <summary>
    /// Frees the singly linked list whose head sits at offset 516, following each node's next
    /// pointer at offset 120. The next pointer is read before free, because the node cannot be read
    /// afterwards. The head is then zeroed so later walks see an empty list. The result is true in
    /// every case, including a list that was already empty.
    /// </summary>
    internal static unsafe bool iwf(CBloqueTransversal* a)
    {
        CBlqTrn* ptr = (CBlqTrn*)*(int*)((byte*)a + 516);
        bool result;

        while (ptr != null)
        {
            CBlqTrn* ptr2 = (CBlqTrn*)*(int*)((byte*)ptr + 120);
            free((void*)ptr);
            ptr = ptr2;
        }
        *(int*)((byte*)a + 516) = 0;
        result = true;
        return result;
    }
    /// <summary>
    /// Tears the dialog down through the MFC dialog destructor only; no members of its own are
    /// released here.
    /// </summary>
    internal static unsafe void iwn(CBuscarCampoDlg* a)
    {
        Mfc.CDialog_Destruct((CDialog*)a);
    }
    internal static unsafe void iwo(CBuscarCampoDlg* a, CDataExchange* pDX)
    {
    }
    internal static unsafe AFX_MSGMAP* iwp(CBuscarCampoDlg* a)
    {
        return iwq();
    }
    /// <summary>
    /// Reads the window handle at offset 32 of dialog item 8963 and stores the reply to message 327
    /// at offset 116. Item 8963 must exist, because the object GetDlgItem returns is read directly.
    /// </summary>
    internal static unsafe void iws(CBuscarCampoDlg* a)
    {
        HWND__* hWnd = (HWND__*)*(int*)((byte*)GetDlgItem((CWnd*)a, 8963) + 32);
        *(int*)((byte*)a + 116) = (int)SendMessageW(hWnd, 327, 0, 0);
    }
    internal static unsafe AFX_MSGMAP* iww(CCuadroColorRGB* a)
    {
        return iwx();
    }
    /// <summary>
    /// Clamps fFactor to 0..1, multiplies each of the three low bytes by it, and repacks them in
    /// the same positions; the top byte is dropped. For example, 0x00C8640A with 0.5 turns 0x0A
    /// into 5, 0x64 into 50 and 0xC8 into 100, giving 0x00643205. A factor of 2 is clamped to 1 and
    /// returns the three bytes unchanged, and a negative factor gives 0.
    /// </summary>
    internal static uint Darker(uint crBase, float fFactor)
    {
        float num;
        if (fFactor < 1.0)
        {
            num = fFactor;
        }
        else
        {
            num = 1f;
        }
        fFactor = num;
        if (fFactor > 0.0)
        {
            num = fFactor;
        }
        else
        {
            num = 0f;
        }
        fFactor = num;
        byte num2 = (byte)(crBase & 0xFFu);
        byte num3 = (byte)((crBase >> 0x10) & 0xFFu);
        byte num4 = (byte)((crBase >> 8) & 0xFFu);
        // Each product is truncated toward zero before being masked back to a byte, so 0x0A times
        // 0.9 gives 9, not 9.0 rounded up.
        byte num5 = (byte)(((uint)(num2 * (double)fFactor)) & 0xFFu);
        byte num6 = (byte)(((uint)(num3 * (double)fFactor)) & 0xFFu);
        byte num7 = (byte)(((uint)(num4 * (double)fFactor)) & 0xFFu);
        return (uint)(num5 | (num7 << 8) | (num6 << 16));
    }
    /// <summary>
    /// Brightens by multiplying each of the three low bytes by fFactor, with any factor at or below
    /// 1 raised to 1, so it never darkens. Each product is truncated and capped at 255 on its own,
    /// which can shift the balance between bytes. For example, 0x00C8640A with 1.4 gives 10→14,
    /// 100→140 and 200→280, which is capped to 255, so the result is 0x00FF8C0E. As in Darker, the
    /// top byte is not kept.
    /// </summary>
    internal static uint Lighter(uint crBase, float fFactor)
    {
        float num;
        if (fFactor > 1.0)
        {
            num = fFactor;
        }
        else
        {
            num = 1f;
        }
        fFactor = num;
        byte num2 = (byte)(crBase & 0xFFu);
        byte num4 = (byte)((crBase >> 0x10) & 0xFFu);
        byte num6 = (byte)((crBase >> 8) & 0xFFu);
        int num3;
        if (((int)(num2 * (double)fFactor)) < 0xFF)
        {
            num3 = (int)(num2 * (double)fFactor);
        }
        else
        {
            num3 = 0xFF;
        }
        num2 = (byte)num3;
        if (((int)(num4 * (double)fFactor)) < 0xFF)
        {
            num3 = (int)(num4 * (double)fFactor);
        }
        else
        {
            num3 = 0xFF;
        }
        num4 = (byte)num3;
        int num7;
        if (((int)(num6 * (double)fFactor)) < 0xFF)
        {
            num7 = (int)(num6 * (double)fFactor);
        }
        else
        {
            num7 = 0xFF;
        }
        num6 = (byte)num7;
        return (uint)(num2 | (num6 << 8) | (num4 << 16));
    }
    /// <summary>
    /// Picks a tab background from the style flags held in the static asm, which ixh sets for all
    /// controls at once. A selected tab with bit 4 set gets the base color lightened by 1.4. An
    /// unselected tab with bit 0x10 set or bit 1 clear gets the base darkened by 0.9. Any other
    /// unselected tab gets the base unchanged, and a selected tab without bit 4 gets system color
    /// 15.
    /// </summary>
    internal static unsafe uint ixf(CEnTabCtrl* a, int bSelected)
    {
        uint num;
        int num2 = (int)asm & 2;
        int num3 = (int)asm & 4;
        int num4 = (int)asm & 0x10;
        int num5 = (int)asm & 1;
        if ((bSelected != 0) && (num3 != 0))
        {
            // With bit 2 set, the base is the per-control color at offset 84, unless that value is
            // -1, which marks it as unset; otherwise the base is system color 15.
            if (num2 != 0)
            {
                uint num6;
                if ((*(int*)((byte*)a + 84)) == -1)
                {
                    num6 = GetSysColor(15);
                }
                else
                {
                    num6 = (uint)(*(int*)((byte*)a + 84));
                }
                num = Lighter(num6, 1.4f);
            }
            else
            {
                num = Lighter(GetSysColor(15), 1.4f);
            }
        }
        else if (bSelected == 0)
        {
            if ((num4 != 0) || (num5 == 0))
            {
                if (num2 != 0)
                {
                    uint num7;
                    if ((*(int*)((byte*)a + 84)) == -1)
                    {
                        num7 = GetSysColor(15);
                    }
                    else
                    {
                        num7 = (uint)(*(int*)((byte*)a + 84));
                    }
                    num = Darker(num7, 0.9f);
                }
                else
                {
                    num = Darker(GetSysColor(15), 0.9f);
                }
            }
            else
            {
                // Unlike the other branches, this one uses the color at offset 84 whenever it is
                // not -1, without testing bit 2.
                uint num8;
                if ((*(int*)((byte*)a + 84)) == -1)
                {
                    num8 = GetSysColor(15);
                }
                else
                {
                    num8 = (uint)(*(int*)((byte*)a + 84));
                }
                num = num8;
            }
        }
        else
        {
            num = GetSysColor(15);
        }
        return num;
    }
    /// <summary>
    /// Ignores the control and returns a fixed value: 16711680, with only the third byte set, when
    /// selected, and 16777215, with all three low bytes set, otherwise.
    /// </summary>
    internal static unsafe uint ixg(CEnTabCtrl* a, int bSelected)
    {
        uint num;
        if (bSelected != 0)
        {
            num = 16711680;
        }
        else
        {
            num = 16777215;
        }
        return num;
    }
    /// <summary>
    /// Sets the flags that ixf and ixi read for every CEnTabCtrl at once. Disabling stores zero
    /// whatever dwStyle holds. With zero flags, ixf gives selected tabs system color 15 and
    /// unselected tabs that color darkened by 0.9.
    /// </summary>
    internal static void ixh(int bEnable, uint dwStyle)
    {
        if (bEnable == 0)
        {
            dwStyle = 0;
        }
        asm = dwStyle;
    }
    /// <summary>
    /// Runs the base subclass step, then adds style 8192 whenever any shared flag is set, even if
    /// this control's own mode at offset 88 is zero.
    /// </summary>
    internal static unsafe void ixi(CEnTabCtrl* a)
    {
        ivw((CBaseTabCtrl*)a);
        if (asm != 0)
        {
            ModifyStyle((CWnd*)a, 0, 8192, 0);
        }
    }
    /// <summary>
    /// Reads one line from the stream at offset 4 into buffer, one character at a time. Codes 10,
    /// 12 and 13 are dropped, and the result ends with a zero terminator. bEchar becomes 1 whenever
    /// code 12 is read, even at end of file. For "AB\r\n" the buffer gets "AB" and bEchar stays 0;
    /// for "\fXY\n" it gets "XY" and bEchar is 1. The caller's buffer must hold the longest line
    /// plus its terminator.
    /// </summary>
    internal static unsafe bool ixm(CImprimirWindows* a, sbyte* buffer, sbyte* bEchar)
    {
        *(sbyte*)bEchar = 0;
        sbyte num = 0;
        sbyte* numPtr = (sbyte*)buffer;
        bool result;
        // The loop ends after a code 10 is read, or when the value cast to sbyte is -1, which is
        // what fgetc's end-of-file result becomes.
        while ((num != 10) && (num != -1))
        {
            num = (sbyte)fgetc((_iobuf*)*(int*)((byte*)a + 4));
            // At end of file the value just read is not stored; control falls to the terminator
            // after the loop and true is returned.
            if (feof((_iobuf*)*(int*)((byte*)a + 4)) != 0)
            {
                if (num == 12)
                {
                    *(sbyte*)bEchar = 1;
                }
                break;
            }
            switch (num)
            {
                case 10:
                case 12:
                case 13:
                    break;

                default:
                    *(sbyte*)numPtr = num;
                    numPtr++;
                    break;
            }
            if (num == 12)
            {
                *(sbyte*)bEchar = 1;
            }
            // A stream error returns false at once, ending the read mid-line.
            if (ferror((_iobuf*)*(int*)((byte*)a + 4)) != 0)
            {
                result = false;
                return result;
            }
        }
        *(sbyte*)numPtr = 0;
        result = true;
        return result;
    }
    /// <summary>
    /// Dispatches on the mode at offset 16. Mode 0 calls obe with the object at offset 12 and the
    /// string at offset 8; modes 1, 2, 3, 5, 6 and 7 call a helper. Success is signalled by the
    /// code 5100. Mode 4, values above 7 and negative values keep -5001 and so return false.
    /// </summary>
    internal static unsafe bool ixs(CLON* a)
    {
        int num = -5001;
        switch (*(int*)((byte*)a + 16))
        {
            case 0:
                num = (int)obe((CLongitudinal*)*(int*)((byte*)a + 12), (sbyte*)*(int*)((byte*)a + 8));
                break;

            case 1:
            case 2:
                // The helpers return bool, so their results are mapped onto the same 5100/-5001
                // codes, letting the single comparison at the end cover every branch.
                if (ixv(a))
                {
                    num = 5100;
                }
                else
                {
                    num = -5001;
                }
                break;

            case 3:
                if (ixu(a))
                {
                    num = 5100;
                }
                else
                {
                    num = -5001;
                }
                break;

            case 4:
                break;

            case 5:
                if (ixw(a))
                {
                    num = 5100;
                }
                else
                {
                    num = -5001;
                }
                break;

            case 6:
                if (ixx(a))
                {
                    num = 5100;
                }
                else
                {
                    num = -5001;
                }
                break;

            case 7:
                if (ixt(a))
                {
                    num = 5100;
                }
                else
                {
                    num = -5001;
                }
                break;
        }
        return (num == 5100);
    }
    /// <summary>
    /// Follows the same dispatch as ixs with a different set of calls: obf for mode 0, and iya
    /// shared by modes 1, 2 and 4. Mode 6 is left unhandled, so it returns false, as do values
    /// outside 0..7.
    /// </summary>
    internal static unsafe bool ixy(CLON* a)
    {
        int num = -5001;
        switch (*(int*)((byte*)a + 16))
        {
            case 0:
                num = (int)obf((CLongitudinal*)*(int*)((byte*)a + 12), (sbyte*)*(int*)((byte*)a + 8));
                break;

            case 1:
            case 2:
            case 4:
                if (iya(a))
                {
                    num = 5100;
                }
                else
                {
                    num = -5001;
                }
                break;

            case 3:
                if (iyb(a))
                {
                    num = 5100;
                }
                else
                {
                    num = -5001;
                }
                break;

            case 5:
                if (iyc(a))
                {
                    num = 5100;
                }
                else
                {
                    num = -5001;
                }
                break;

            case 6:
                break;

            case 7:
                if (ixz(a))
                {
                    num = 5100;
                }
                else
                {
                    num = -5001;
                }
                break;
        }
        return (num == 5100);
    }
    /// <summary>
    /// Sets the int at offset 16 to 1 before dispatching on the mode at offset 24. Mode 0 passes
    /// the embedded object at offset 28 to nww, along with the slot at offset 12, the value at 8,
    /// the address of that int and the value at 20, so nww may overwrite the int. nww's result is
    /// narrowed to short before being compared with 5100. Mode 4 and unlisted modes return false.
    /// </summary>
    internal static unsafe bool iyk(CPla* a)
    {
        *(int*)((byte*)a + 16) = 1;
        int num = -5001;
        switch (*(int*)((byte*)a + 24))
        {
            case 0:
                num = (short)nww((libreria*)((byte*)a + 28), (Planta**)((byte*)a + 12), *(int*)((byte*)a + 8), (int*)((byte*)a + 16), *(int*)((byte*)a + 20));
                break;

            case 1:
                num = iyg(a);
                break;

            case 2:
                num = iyh(a);
                break;

            case 3:
                num = iyj(a);
                break;

            case 4:
                break;

            case 5:
                num = iyi(a);
                break;
        }
        return (num == 5100);
    }
    /// <summary>
    /// Exchanges control 8551's text with the string at offset 116, and DDV_MaxChars caps it at 80
    /// characters.
    /// </summary>
    internal static unsafe void iyt(CProcesando* a, CDataExchange* pDX)
    {
        DDX_Text(pDX, 8551, (ATL.bo*)((byte*)a + 116));
        DDV_MaxChars(pDX, (ATL.bo*)((byte*)a + 116), 80);
    }
    internal static unsafe AFX_MSGMAP* iyu(CProcesando* a)
    {
        return iyv();
    }
    /// <summary>
    /// Frees every _RECUADRO starting from *Primero, reading each next pointer at offset 48 before
    /// its node is released. It then clears the caller's head so it no longer points at freed
    /// memory.
    /// </summary>
    internal static unsafe bool iyz(CRecuadro* a, _RECUADRO** Primero)
    {
        _RECUADRO* ptr = (_RECUADRO*)*(int*)Primero;
        bool result;

        while (ptr != null)
        {
            _RECUADRO* ptr2 = (_RECUADRO*)*(int*)((byte*)ptr + 48);
            free((void*)ptr);
            ptr = ptr2;
        }
        *(int*)Primero = 0;
        result = true;
        return result;
    }
    /// <summary>
    /// Sorts the doubly linked list in place, ascending by the double at offset 32, using next at
    /// 48 and prev at 52. Each node from the second on is compared with the sorted part before it.
    /// If a node there has a strictly larger key, the node is moved in front of the first such
    /// node, so equal keys keep their order. Keys 3,1,2 become 1,3,2 and then 1,2,3. Returns false
    /// for an empty list and true otherwise.
    /// </summary>
    internal static unsafe bool izb(CRecuadro* a, _RECUADRO** Primero)
    {
        bool result;
        if ((*(int*)Primero) == 0)
        {
            result = false;
        }
        else
        {
            _RECUADRO* ptr = (_RECUADRO*)*(int*)Primero;
            ptr = (_RECUADRO*)*(int*)((byte*)ptr + 48);
            while (ptr != null)
            {
                _RECUADRO* ptr6 = (_RECUADRO*)*(int*)((byte*)ptr + 48);
                _RECUADRO* ptr2 = (_RECUADRO*)*(int*)Primero;
                // The scan runs up to the node's old successor. A node never compares smaller than
                // itself, so reaching ptr6 means no earlier node is larger and ptr stays where it
                // is.
                while (ptr2 != ptr6)
                {
                    if ((*(double*)((byte*)ptr + 32)) < (*(double*)((byte*)ptr2 + 32)))
                    {
                        break;
                    }
                    ptr2 = (_RECUADRO*)*(int*)((byte*)ptr2 + 48);
                }
                if (ptr2 != ptr6)
                {
                    // ptr cannot be the head here, since a larger node was found before it, so its
                    // prev pointer is non-null. Unlinking ptr first and then splicing it in before
                    // ptr2 keeps both link directions consistent.
                    _RECUADRO* ptr3 = (_RECUADRO*)*(int*)((byte*)ptr + 52);
                    _RECUADRO* ptr4 = (_RECUADRO*)*(int*)((byte*)ptr + 48);
                    *(int*)((byte*)ptr3 + 48) = (int)ptr4;
                    if (ptr4 != null)
                    {
                        *(int*)((byte*)ptr4 + 52) = (int)ptr3;
                    }
                    ptr3 = (_RECUADRO*)*(int*)((byte*)ptr2 + 52);
                    *(int*)((byte*)ptr + 48) = (int)ptr2;
                    *(int*)((byte*)ptr + 52) = (int)ptr3;
                    *(int*)((byte*)ptr2 + 52) = (int)ptr;
                    // The head pointer changes only when ptr lands before the current first node.
                    if (ptr2 == (_RECUADRO*)*(int*)Primero)
                    {
                        *(int*)Primero = (int)ptr;
                    }
                    else
                    {
                        *(int*)((byte*)ptr3 + 48) = (int)ptr;
                    }
                }
                // The walk continues from the saved successor, not ptr's new next, because ptr has
                // just moved earlier in the list.
                ptr = ptr6;
            }
            result = true;
        }
        return result;
    }
    /// <summary>
    /// Returns the double at offset 16 minus the double at offset 0. No absolute value is taken, so
    /// the result can be negative.
    /// </summary>
    internal static unsafe double izc(CRecuadro* a, _RECUADRO* I)
    {
        return (*(double*)((byte*)I + 16)) - (*(double*)I);
    }
    /// <summary>
    /// Returns the double at offset 8 minus the double at offset 24; this result can be negative
    /// too.
    /// </summary>
    internal static unsafe double izd(CRecuadro* a, _RECUADRO* I)
    {
        return (*(double*)((byte*)I + 8)) - (*(double*)((byte*)I + 24));
    }
    /// <summary>
    /// Zeroes the double at offset 0 and every int from offset 8 through 44, clearing the first 48
    /// bytes. The links that izo and jab use at offsets 48 and 52 are left alone, so a linked node
    /// can be reset without being unhooked.
    /// </summary>
    internal static unsafe void izi(CSeccionTipo* a, _INTERVALO* PInter)
    {
        *(double*)PInter = 0.0;
        *(int*)((byte*)PInter + 24) = 0;
        *(int*)((byte*)PInter + 28) = 0;
        *(int*)((byte*)PInter + 20) = 0;
        *(int*)((byte*)PInter + 16) = 0;
        *(int*)((byte*)PInter + 12) = 0;
        *(int*)((byte*)PInter + 8) = 0;
        *(int*)((byte*)PInter + 44) = 0;
        *(int*)((byte*)PInter + 40) = 0;
        *(int*)((byte*)PInter + 36) = 0;
        *(int*)((byte*)PInter + 32) = 0;
    }
    /// <summary>
    /// Hands the address of each list head held in the object to its helper. These are five _TRAMOS
    /// heads at offsets 1496 to 1512, the _INTERVALO head at offset 44 inside each of four 48-byte
    /// blocks starting at 1112, and the _PERALTES head at 1516.
    /// </summary>
    internal static unsafe void izn(CSeccionTipo* a)
    {
        int num = 0;
        while (num < 5)
        {
            izk(a, (_TRAMOS**)((byte*)a + 1496 + num * 4));
            num++;
        }
        int num2 = 0;
        while (num2 < 4)
        {
            izm(a, (_INTERVALO**)((byte*)a + 1112 + num2 * 48 + 44));
            num2++;
        }
        izl(a, (_PERALTES**)((byte*)a + 1516));
    }
    /// <summary>
    /// Uses the same stable insertion sort as izb, keyed on the double at offset 0 with links at 48
    /// and 52. Both the empty and non-empty paths return false, so the outcome shows only in the
    /// reordered list.
    /// </summary>
    internal static unsafe bool izo(CSeccionTipo* a, _INTERVALO** Primero)
    {
        bool result;
        if ((*(int*)Primero) == 0)
        {
            result = false;
        }
        else
        {
            _INTERVALO* ptr = (_INTERVALO*)*(int*)Primero;
            ptr = (_INTERVALO*)*(int*)((byte*)ptr + 48);
            while (ptr != null)
            {
                _INTERVALO* ptr6 = (_INTERVALO*)*(int*)((byte*)ptr + 48);
                _INTERVALO* ptr2 = (_INTERVALO*)*(int*)Primero;
                while (ptr2 != ptr6)
                {
                    if ((*(double*)ptr) < (*(double*)ptr2))
                    {
                        break;
                    }
                    ptr2 = (_INTERVALO*)*(int*)((byte*)ptr2 + 48);
                }
                if (ptr2 != ptr6)
                {
                    _INTERVALO* ptr3 = (_INTERVALO*)*(int*)((byte*)ptr + 52);
                    _INTERVALO* ptr4 = (_INTERVALO*)*(int*)((byte*)ptr + 48);
                    *(int*)((byte*)ptr3 + 48) = (int)ptr4;
                    if (ptr4 != null)
                    {
                        *(int*)((byte*)ptr4 + 52) = (int)ptr3;
                    }
                    ptr3 = (_INTERVALO*)*(int*)((byte*)ptr2 + 52);
                    *(int*)((byte*)ptr + 48) = (int)ptr2;
                    *(int*)((byte*)ptr + 52) = (int)ptr3;
                    *(int*)((byte*)ptr2 + 52) = (int)ptr;
                    if (ptr2 == (_INTERVALO*)*(int*)Primero)
                    {
                        *(int*)Primero = (int)ptr;
                    }
                    else
                    {
                        *(int*)((byte*)ptr3 + 48) = (int)ptr;
                    }
                }
                ptr = ptr6;
            }
            result = false;
        }
        return result;
    }
    /// <summary>
    /// Applies the same sort to _PERALTES, keyed on the double at offset 0, with next at 24 and
    /// prev at 28. It also returns false on both paths.
    /// </summary>
    internal static unsafe bool izp(CSeccionTipo* a, _PERALTES** Primero)
    {
        bool result;
        if ((*(int*)Primero) == 0)
        {
            result = false;
        }
        else
        {
            _PERALTES* ptr = (_PERALTES*)*(int*)Primero;
            ptr = (_PERALTES*)*(int*)((byte*)ptr + 24);
            while (ptr != null)
            {
                _PERALTES* ptr6 = (_PERALTES*)*(int*)((byte*)ptr + 24);
                _PERALTES* ptr2 = (_PERALTES*)*(int*)Primero;
                while (ptr2 != ptr6)
                {
                    if ((*(double*)ptr) < (*(double*)ptr2))
                    {
                        break;
                    }
                    ptr2 = (_PERALTES*)*(int*)((byte*)ptr2 + 24);
                }
                if (ptr2 != ptr6)
                {
                    _PERALTES* ptr3 = (_PERALTES*)*(int*)((byte*)ptr + 28);
                    _PERALTES* ptr4 = (_PERALTES*)*(int*)((byte*)ptr + 24);
                    *(int*)((byte*)ptr3 + 24) = (int)ptr4;
                    if (ptr4 != null)
                    {
                        *(int*)((byte*)ptr4 + 28) = (int)ptr3;
                    }
                    ptr3 = (_PERALTES*)*(int*)((byte*)ptr2 + 28);
                    *(int*)((byte*)ptr + 24) = (int)ptr2;
                    *(int*)((byte*)ptr + 28) = (int)ptr3;
                    *(int*)((byte*)ptr2 + 28) = (int)ptr;
                    if (ptr2 == (_PERALTES*)*(int*)Primero)
                    {
                        *(int*)Primero = (int)ptr;
                    }
                    else
                    {
                        *(int*)((byte*)ptr3 + 24) = (int)ptr;
                    }
                }
                ptr = ptr6;
            }
            result = false;
        }
        return result;
    }
    /// <summary>
    /// Counts nodes from act to the end through the next pointer at offset 48. Passing a middle
    /// node counts only that node and those after it, and null gives 0. The next three counters
    /// work the same way with next pointers at offsets 24, 60 and 36.
    /// </summary>
    internal static unsafe int izu(CSeccionTipo* a, _INTERVALO* act)
    {
        int num = 0;
        for (_INTERVALO* ptr = act; ptr != null; ptr = (_INTERVALO*)*(int*)((byte*)ptr + 48))
        {
            num++;
        }
        return num;
    }
    internal static unsafe int izv(CSeccionTipo* a, _PERALTES* act)
    {
        int num = 0;
        for (_PERALTES* ptr = act; ptr != null; ptr = (_PERALTES*)*(int*)((byte*)ptr + 24))
        {
            num++;
        }
        return num;
    }
    internal static unsafe int izw(CSeccionTipo* a, _TRAMOS* act)
    {
        int num = 0;
        _TRAMOS* ptr = act;
        while (ptr != null)
        {
            ptr = (_TRAMOS*)*(int*)((byte*)ptr + 60);
            num += 1;
        }
        return num;
    }
    internal static unsafe int izx(CSeccionTipo* a, _GRID* act)
    {
        int num = 0;
        _GRID* ptr = act;
        while (ptr != null)
        {
            ptr = (_GRID*)*(int*)((byte*)ptr + 36);
            num += 1;
        }
        return num;
    }
    /// <summary>
    /// Unlinks borrado from the _GRID list, with next at 36 and prev at 40, frees it, and returns
    /// its successor so a caller can delete while walking. When borrado is the head, the head moves
    /// to its successor and that successor's prev is cleared. Returns null for an empty list, a
    /// null node, or when the removed node was the last. borrado must belong to this list.
    /// </summary>
    internal static unsafe _GRID* izz(CSeccionTipo* a, _GRID** Primero, _GRID* borrado)
    {
        _GRID* ptr;
        if (((*(int*)Primero) == 0) || (borrado == null))
        {
            ptr = null;
        }
        else
        {
            _GRID* ptr2 = (_GRID*)*(int*)((byte*)borrado + 40);
            _GRID* ptr3 = (_GRID*)*(int*)((byte*)borrado + 36);
            if (ptr2 == null)
            {
                *(int*)Primero = (int)ptr3;
                if (ptr3 != null)
                {
                    *(int*)((byte*)ptr3 + 40) = 0;
                }
            }
            else
            {
                *(int*)((byte*)ptr2 + 36) = (int)ptr3;
                if (ptr3 != null)
                {
                    *(int*)((byte*)ptr3 + 40) = (int)ptr2;
                }
            }
            // Both neighbours were already copied into locals, because the node's fields cannot be
            // read after free.
            free((void*)borrado);
            ptr = ptr3;
        }
        return ptr;
    }
    /// <summary>
    /// Performs the same removal for _PERALTES, with next at 24 and prev at 28, returning the
    /// successor or null.
    /// </summary>
    internal static unsafe _PERALTES* jaa(CSeccionTipo* a, _PERALTES** Primero, _PERALTES* borrado)
    {
        _PERALTES* ptr;
        if (((*(int*)Primero) == 0) || (borrado == null))
        {
            ptr = null;
        }
        else
        {
            _PERALTES* ptr2 = (_PERALTES*)*(int*)((byte*)borrado + 28);
            _PERALTES* ptr3 = (_PERALTES*)*(int*)((byte*)borrado + 24);
            if (ptr2 == null)
            {
                *(int*)Primero = (int)ptr3;
                if (ptr3 != null)
                {
                    *(int*)((byte*)ptr3 + 28) = 0;
                }
            }
            else
            {
                *(int*)((byte*)ptr2 + 24) = (int)ptr3;
                if (ptr3 != null)
                {
                    *(int*)((byte*)ptr3 + 28) = (int)ptr2;
                }
            }
            free((void*)borrado);
            ptr = ptr3;
        }
        return ptr;
    }
    /// <summary>
    /// Removes an _INTERVALO node using links at 48 and 52, and frees it. Unlike izz and jaa, it
    /// does not test the head first, and it returns true in every case; a null node changes
    /// nothing.
    /// </summary>
    internal static unsafe bool jab(CSeccionTipo* a, _INTERVALO** Primero, _INTERVALO* borrado)
    {
        bool result;
        if (borrado == null)
        {
            result = true;
        }
        else
        {
            _INTERVALO* ptr = (_INTERVALO*)*(int*)((byte*)borrado + 52);
            _INTERVALO* ptr2 = (_INTERVALO*)*(int*)((byte*)borrado + 48);
            if (ptr == null)
            {
                *(int*)Primero = (int)ptr2;
            }
            else
            {
                *(int*)((byte*)ptr + 48) = (int)ptr2;
            }
            if (ptr2 != null)
            {
                *(int*)((byte*)ptr2 + 52) = (int)ptr;
            }
            free((void*)borrado);
            result = true;
        }
        return result;
    }
    /// <summary>
    /// Binds control 8867 to the control object at offset 116 through DDX_Control.
    /// </summary>
    internal static unsafe void jaj(CSeleccionarBloque* a, CDataExchange* pDX)
    {
        DDX_Control(pDX, 8867, (CWnd*)((byte*)a + 116));
    }
    internal static unsafe AFX_MSGMAP* jak(CSeleccionarBloque* a)
    {
        return jal();
    }
    /// <summary>
    /// Binds three controls, 8433, 1 and 2, to member objects at offsets 120, 208 and 292.
    /// </summary>
    internal static unsafe void jaq(CSeleccionarCapa* a, CDataExchange* pDX)
    {
        DDX_Control(pDX, 8433, (CWnd*)((byte*)a + 120));
        DDX_Control(pDX, 1, (CWnd*)((byte*)a + 208));
        DDX_Control(pDX, 2, (CWnd*)((byte*)a + 292));
    }
    internal static unsafe AFX_MSGMAP* jar(CSeleccionarCapa* a)
    {
        return jas();
    }
    internal static unsafe void jay(CSeleccionarEstilo* a, CDataExchange* pDX)
    {
        DDX_Control(pDX, 8442, (CWnd*)((byte*)a + 120));
    }
    internal static unsafe AFX_MSGMAP* jaz(CSeleccionarEstilo* a)
    {
        return jba();
    }
    /// <summary>
    /// Frees the table's CTPeraltes list at offset 4, with next at 24, and zeroes the head. It
    /// returns true even when the list was already empty; jbl counts that same list.
    /// </summary>
    internal static unsafe bool jbk(CTablaPeraltes* a)
    {
        CTPeraltes* ptr = (CTPeraltes*)*(int*)((byte*)a + 4);
        bool result;
        while (ptr != null)
        {
            CTPeraltes* ptr2 = (CTPeraltes*)*(int*)((byte*)ptr + 24);
            free((void*)ptr);
            ptr = ptr2;
        }
        *(int*)((byte*)a + 4) = 0;
        result = true;
        return result;
    }
    internal static unsafe int jbl(CTablaPeraltes* a)
    {
        int num = 0;
        for (CTPeraltes* ptr = (CTPeraltes*)*(int*)((byte*)a + 4); ptr != null; ptr = (CTPeraltes*)*(int*)((byte*)ptr + 24))
        {
            num++;
        }
        return num;
    }
    /// <summary>
    /// Performs the same removal as jaa for CTPeraltes, with the head passed in rather than read
    /// from the table.
    /// </summary>
    internal static unsafe CTPeraltes* jbm(CTablaPeraltes* a, CTPeraltes** primero, CTPeraltes* Ptr)
    {
        CTPeraltes* ptr;
        if (((*(int*)primero) == 0) || (Ptr == null))
        {
            ptr = null;
        }
        else
        {
            CTPeraltes* ptr2 = (CTPeraltes*)*(int*)((byte*)Ptr + 28);
            CTPeraltes* ptr3 = (CTPeraltes*)*(int*)((byte*)Ptr + 24);
            if (ptr2 == null)
            {
                *(int*)primero = (int)ptr3;
                if (ptr3 != null)
                {
                    *(int*)((byte*)ptr3 + 28) = 0;
                }
            }
            else
            {
                *(int*)((byte*)ptr2 + 24) = (int)ptr3;
                if (ptr3 != null)
                {
                    *(int*)((byte*)ptr3 + 28) = (int)ptr2;
                }
            }
            free((void*)Ptr);
            ptr = ptr3;
        }
        return ptr;
    }
    /// <summary>
    /// Runs a stable insertion sort on the table's own list at offset 4, keyed on the double at
    /// offset 8 with links at 24 and 28. It returns false only when the list is empty.
    /// </summary>
    internal static unsafe bool jbo(CTablaPeraltes* a)
    {
        bool result;
        if ((*(int*)((byte*)a + 4)) == 0)
        {
            result = false;
        }
        else
        {
            CTPeraltes* ptr = (CTPeraltes*)*(int*)((byte*)a + 4);
            ptr = (CTPeraltes*)*(int*)((byte*)ptr + 24);
            while (ptr != null)
            {
                CTPeraltes* ptr6 = (CTPeraltes*)*(int*)((byte*)ptr + 24);
                CTPeraltes* ptr2 = (CTPeraltes*)*(int*)((byte*)a + 4);
                while (ptr2 != ptr6)
                {
                    if ((*(double*)((byte*)ptr + 8)) < (*(double*)((byte*)ptr2 + 8)))
                    {
                        break;
                    }
                    ptr2 = (CTPeraltes*)*(int*)((byte*)ptr2 + 24);
                }
                if (ptr2 != ptr6)
                {
                    CTPeraltes* ptr3 = (CTPeraltes*)*(int*)((byte*)ptr + 28);
                    CTPeraltes* ptr4 = (CTPeraltes*)*(int*)((byte*)ptr + 24);
                    *(int*)((byte*)ptr3 + 24) = (int)ptr4;
                    if (ptr4 != null)
                    {
                        *(int*)((byte*)ptr4 + 28) = (int)ptr3;
                    }
                    ptr3 = (CTPeraltes*)*(int*)((byte*)ptr2 + 28);
                    *(int*)((byte*)ptr + 24) = (int)ptr2;
                    *(int*)((byte*)ptr + 28) = (int)ptr3;
                    *(int*)((byte*)ptr2 + 28) = (int)ptr;
                    // The head is compared against the table field as it stands now, since earlier
                    // moves in this pass may have replaced it.
                    if (ptr2 == (CTPeraltes*)*(int*)((byte*)a + 4))
                    {
                        *(int*)((byte*)a + 4) = (int)ptr;
                    }
                    else
                    {
                        *(int*)((byte*)ptr3 + 24) = (int)ptr;
                    }
                }
                ptr = ptr6;
            }
            result = true;
        }
        return result;
    }
    internal static unsafe AFX_MSGMAP* jbu(CToolBarColor* a)
    {
        return jbv();
    }
    internal static unsafe AFX_MSGMAP* jcf(CTree* a)
    {
        return jcg();
    }
    /// <summary>
    /// Returns 1 without drawing anything into pDC.
    /// </summary>
    internal static unsafe int jck(CTree* a, CDC* pDC)
    {
        return 1;
    }
    /// <summary>
    /// Frees a _LIN list through next pointers at offset 52 and clears the head. jcp and jcq do the
    /// same for _TRIANG and _FILETRIANG lists, with next at offset 24.
    /// </summary>
    internal static unsafe bool jco(CTriang* a, _LIN** Primero)
    {
        _LIN* ptr = (_LIN*)*(int*)Primero;
        bool result;

        while (ptr != null)
        {
            _LIN* ptr2 = (_LIN*)*(int*)((byte*)ptr + 52);
            free((void*)ptr);
            ptr = ptr2;
        }
        *(int*)Primero = 0;
        result = true;
        return result;
    }
    internal static unsafe bool jcp(CTriang* a, _TRIANG** Primero)
    {
        _TRIANG* ptr = (_TRIANG*)*(int*)Primero;
        bool result;

        while (ptr != null)
        {
            _TRIANG* ptr2 = (_TRIANG*)*(int*)((byte*)ptr + 24);
            free((void*)ptr);
            ptr = ptr2;
        }
        *(int*)Primero = 0;
        result = true;
        return result;
    }
    internal static unsafe bool jcq(CTriang* a, _FILETRIANG** filePrimero)
    {
        _FILETRIANG* ptr = (_FILETRIANG*)*(int*)filePrimero;
        bool result;

        while (ptr != null)
        {
            _FILETRIANG* ptr2 = (_FILETRIANG*)*(int*)((byte*)ptr + 24);
            free((void*)ptr);
            ptr = ptr2;
        }
        *(int*)filePrimero = 0;
        result = true;
        return result;
    }
    /// <summary>
    /// Deletes p through the CRT delete only when p is non-null.
    /// </summary>
    internal static unsafe void jcw(void* p)
    {
        if (p != null)
        {
            Crt.delete(p);
        }
    }
    internal static unsafe void jde(CEdicionDinamica* a)
    {
        Mfc.CDialog_Destruct((CDialog*)a);
    }
    internal static unsafe void jdf(CEdicionDinamica* a, CDataExchange* pDX)
    {
    }
    internal static unsafe AFX_MSGMAP* jdg(CEdicionDinamica* a)
    {
        return jdh();
    }
    /// <summary>
    /// These drawable and entity overrides return constants without looking at their arguments.
    /// </summary>
    internal static unsafe AcGiDrawable.DrawableType jdl(AcGiDrawable* a)
    {
        return AcGiDrawable.DrawableType.kGeometry;
    }
    internal static unsafe int jdm(AcGiDrawable* a, uint nSubentId, uint nMouseFlags, int bReset)
    {
        return 0;
    }
    internal static unsafe uint jdn(AcGiDrawable* a, AcGiViewportDraw* vd)
    {
        return 0;
    }
    internal static unsafe int jdo(AcDbEntity* a)
    {
        return 0;
    }
    /// <summary>
    /// Reports eNotApplicable and writes nothing to plane or planarity.
    /// </summary>
    internal static unsafe Acad.ErrorStatus jdp(AcDbEntity* a, AcGePlane* plane, AcDb.Planarity* planarity)
    {
        return Acad.ErrorStatus.eNotApplicable;
    }
    internal static unsafe void jdq(AcDbEntity* a)
    {
        list((AcDbObject*)a);
    }
    /// <summary>
    /// The transform overrides accept any matrix and report eOk without changing the entity.
    /// </summary>
    internal static unsafe Acad.ErrorStatus jec(CEntidadLon* a, AcGeMatrix3d* matrix)
    {
        return Acad.ErrorStatus.eOk;
    }
    internal static unsafe Acad.ErrorStatus jew(CEntidadPla* a, AcGeMatrix3d* matrix)
    {
        return Acad.ErrorStatus.eOk;
    }
    /// <summary>
    /// jez checks read access and jfa checks write access; both then return eOk without filing any
    /// DXF fields.
    /// </summary>
    internal static unsafe Acad.ErrorStatus jez(CEntidadPla* a, AcDbDxfFiler* filer)
    {
        AcDbObject.assertReadEnabled((AcDbObject*)a);
        return Acad.ErrorStatus.eOk;
    }
    internal static unsafe Acad.ErrorStatus jfa(CEntidadPla* a, AcDbDxfFiler* filer)
    {
        assertWriteEnabled((AcDbObject*)a, 1, 1);
        return Acad.ErrorStatus.eOk;
    }
    /// <summary>
    /// Checks read access before forwarding to the entity's base listing.
    /// </summary>
    internal static unsafe void jfb(CEntidadPla* a)
    {
        AcDbObject.assertReadEnabled((AcDbObject*)a);
        list((AcDbEntity*)a);
    }
    internal static unsafe bool jfg(CEntidadPla* a)
    {
        return true;
    }
    internal static unsafe void jfl(CMDTEdicionDinamica* a)
    {
        Mfc.CDialog_Destruct((CDialog*)a);
    }
    internal static unsafe void jfm(CMDTEdicionDinamica* a, CDataExchange* pDX)
    {
    }
    internal static unsafe AFX_MSGMAP* jfn(CMDTEdicionDinamica* a)
    {
        return jfo();
    }
    internal static unsafe void jft(CMDTEdicionDinamica* a)
    {
    }
    internal static unsafe void jgb(CAcercaDe* a)
    {
        Mfc.CDialog_Destruct((CDialog*)a);
    }
    internal static unsafe void jgc(CAcercaDe* a, CDataExchange* pDX)
    {
    }
    internal static unsafe AFX_MSGMAP* jgd(CAcercaDe* a)
    {
        return jge();
    }
    internal static unsafe void jgk(CAcercaDeTopoWin* a)
    {
        Mfc.CDialog_Destruct((CDialog*)a);
    }
    internal static unsafe void jgl(CAcercaDeTopoWin* a, CDataExchange* pDX)
    {
    }
    internal static unsafe AFX_MSGMAP* jgm(CAcercaDeTopoWin* a)
    {
        return jgn();
    }
    internal static unsafe void jgu(CCrearDirectorio* a, CDataExchange* pDX)
    {
        DDX_Text(pDX, 8590, (ATL.bo*)((byte*)a + 116));
        DDV_MaxChars(pDX, (ATL.bo*)((byte*)a + 116), 60);
        DDX_Text(pDX, 8592, (ATL.bo*)((byte*)a + 120));
        DDV_MaxChars(pDX, (ATL.bo*)((byte*)a + 120), 20);
    }
    internal static unsafe AFX_MSGMAP* jgv(CCrearDirectorio* a)
    {
        return jgw();
    }
    /// <summary>
    /// Destroys the view through the CWnd destructor, and jhn returns CWnd's runtime class.
    /// </summary>
    internal static unsafe void jhm(CViewPro* a)
    {
        Mfc.CWnd_Destruct((CWnd*)a);
    }
    internal static unsafe CRuntimeClass* jhn()
    {
        return Mfc.CWnd_GetThisClass();
    }
    /// <summary>
    /// Each setter forwards one value to the hosted control through SetProperty with its own
    /// dispatch id: 1, 0x5d, 6, 7, 8 or 9. The type code is 3 for the int setters and 2 for the
    /// short one, matching the width of the argument.
    /// </summary>
    internal static unsafe void jhp(CViewPro* a, int idNewValue)
    {
        SetProperty((CWnd*)a, 1, 3, idNewValue);
    }
    internal static unsafe void jhr(CViewPro* a, short anNewValue)
    {
        SetProperty((CWnd*)a, 0x5d, 2, anNewValue);
    }
    internal static unsafe void jhs(CViewPro* a, int idNewValue)
    {
        SetProperty((CWnd*)a, 6, 3, idNewValue);
    }
    internal static unsafe void jht(CViewPro* a, int idNewValue)
    {
        SetProperty((CWnd*)a, 7, 3, idNewValue);
    }
    internal static unsafe void jhu(CViewPro* a, int idNewValue)
    {
        SetProperty((CWnd*)a, 8, 3, idNewValue);
    }
    internal static unsafe void jhv(CViewPro* a, int idNewValue)
    {
        SetProperty((CWnd*)a, 9, 3, idNewValue);
    }
}
