// Stand-in for Win32 menus (user32 CreatePopupMenu / AppendMenuW / LoadMenuW / GetMenuItemID / EnableMenuItem /
// GetMenuState) and MFC's CMenu (x86: vtable 0, m_hMenu 4): a menu table where an HMENU is a small int and each item
// keeps its id and its enabled / grayed flags. Nothing is drawn.
using System.Collections.Generic;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 8)]
public unsafe struct CMenu { [FieldOffset(0)] public int vfptr; [FieldOffset(4)] public int m_hMenu;
    /// <summary>CMenu::CheckMenuItem.</summary>
    public uint CheckMenuItem(uint nIDCheckItem, uint nCheck) => Win32.CheckMenuItem((void*)m_hMenu, nIDCheckItem, nCheck); }

public struct HMENU__ { public int unused; }

public sealed class MenuItem { public uint Id; public uint Flags; public uint Check; public string Text = ""; }

public static unsafe partial class Win32
{
    public const uint MF_ENABLED = 0, MF_GRAYED = 1, MF_DISABLED = 2, MF_BYPOSITION = 0x400, WM_INITMENUPOPUP = 0x0117;
    static readonly List<List<MenuItem>> menus = new List<List<MenuItem>> { null };

    public static HMENU__* CreatePopupMenu() { lock (menus) { menus.Add(new List<MenuItem>()); return (HMENU__*)(menus.Count - 1); } }
    /// <summary>The items of a menu, or null.</summary>
    public static List<MenuItem> MenuItems(void* hMenu) => (int)hMenu > 0 && (int)hMenu < menus.Count ? menus[(int)hMenu] : null;
    public static int AppendMenuW(void* hMenu, uint flags, uint id, char* text)
    {
        List<MenuItem> m = MenuItems(hMenu);
        if (m == null) return 0;
        m.Add(new MenuItem { Id = id, Flags = flags & 3, Text = text == null ? "" : new string(text) });
        return 1;
    }
    /// <summary>LoadMenuW: a new menu for the resource (the resources are not part of the code: the menu starts empty).</summary>
    public static HMENU__* LoadMenuW(HINSTANCE__* hInstance, ushort id) => CreatePopupMenu();
    public static uint GetMenuItemID(void* hMenu, uint nPos)
    {
        List<MenuItem> m = MenuItems(hMenu);
        return m != null && nPos < m.Count ? m[(int)nPos].Id : 0xFFFFFFFF;
    }
    static MenuItem FindItem(void* hMenu, uint item, uint flags)
    {
        List<MenuItem> m = MenuItems(hMenu);
        if (m == null) return null;
        if ((flags & MF_BYPOSITION) != 0) return item < m.Count ? m[(int)item] : null;
        return m.Find(i => i.Id == item);
    }
    /// <summary>EnableMenuItem: the previous state, -1 when the item does not exist.</summary>
    public static uint EnableMenuItem(void* hMenu, uint item, uint enable)
    {
        MenuItem i = FindItem(hMenu, item, enable);
        if (i == null) return 0xFFFFFFFF;
        uint old = i.Flags;
        i.Flags = enable & 3;
        return old;
    }
    /// <summary>CheckMenuItem: sets MF_CHECKED (8) or not; the previous state, -1 when the item does not exist.</summary>
    public static uint CheckMenuItem(void* hMenu, uint item, uint check)
    {
        MenuItem i = FindItem(hMenu, item, check);
        if (i == null) return 0xFFFFFFFF;
        uint old = i.Check;
        i.Check = check & 8;
        return old;
    }
    public static uint GetMenuState(void* hMenu, uint item, uint flags) => FindItem(hMenu, item, flags)?.Flags ?? 0xFFFFFFFF;
}

public static unsafe partial class Mfc
{
    /// <summary>AfxFindResourceHandle: the module holding a resource (one module here).</summary>
    public static HINSTANCE__* AfxFindResourceHandle(char* lpszName, char* lpszType) => (HINSTANCE__*)1;
    /// <summary>CMenu::Attach.</summary>
    public static int CMenu_Attach(CMenu* menu, void* hMenu) { if (hMenu == null) return 0; menu->m_hMenu = (int)hMenu; return 1; }
}
