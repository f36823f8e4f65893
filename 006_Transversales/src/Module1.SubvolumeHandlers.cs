/*
 * Holds the handlers for the transversal dialog's subvolume editor, plus helpers for hosted
 * WinForms tables, small MFC dialogs, line reading and struct setup. Most handlers follow one
 * lookup path: take the tree's caret item, walk the volume list from dlg+33328 to the node whose
 * tree item matches, then walk that volume's subvolume list to the index selected in list box
 * 15336. They then edit fields of that subvolume and set the byte at dlg+35952 to 1. The byte at
 * dlg+35954 acts as a reentrancy guard: OnRestoreSubvolume raises it while it sets a selection,
 * and the other handlers return at once while it is nonzero. The remaining members wrap
 * hosted-control lookups, dialog data exchange, message maps, and memory setup or release.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Transversales;

internal partial class Module1
{
	/// <summary>
	/// Marks the selected subvolume as restored by setting its byte at offset 81 to 0. It then
	/// refills list box 15338 from the dialog's PK list and selects the stored index. Finally it
	/// enables the list and disables controls 15261 and 15263, which is the reverse of
	/// OnMarkSubvolumeRemoved.
	/// </summary>
	internal unsafe static void OnRestoreSubvolume(CTransversalesDlg* dlg)
	{
		// While the guard byte is set, another handler is in the middle of changing a control, so
		// this notification is ignored.
		if (*(byte*)((nint)dlg + 35954) != 0)
		{
			return;
		}
		// Sends TVM_GETNEXTITEM with TVGN_CARET to the tree, whose handle is stored at dlg+1568,
		// to get the selected tree item. With no selection there is nothing to edit.
		_TREEITEM* selected = (_TREEITEM*)SendMessageW((HWND__*)*(int*)((nint)dlg + 1568), 4362u, 9u, 0);
		if (selected == null)
		{
			return;
		}
		_VOL* vol = (_VOL*)*(int*)((nint)dlg + 33328);
		// Volume nodes link through offset 520 and store their tree item at offset 516. If no node
		// matches the selected item, as with the root or any other item that has no volume, the
		// handler stops.
		while (vol != null && *(int*)((nint)vol + 516) != (nint)selected)
		{
			vol = (_VOL*)*(int*)((nint)vol + 520);
		}
		if (vol == null)
		{
			return;
		}
		// Sends LB_GETCURSEL. With no selection it returns -1, so the counter below never equals
		// it, the walk runs past the last subvolume, and the handler returns on null.
		int index = SendMessageW((HWND__*)*(int*)((nint)Mfc.GetDlgItem((CWnd*)dlg, 15336) + 32), 392u, 0u, 0);
		_SUBVOL* subvol = (_SUBVOL*)*(int*)((nint)vol + 512);
		// Subvolumes link through offset 112. The list box rows are assumed to follow the list
		// order, so row N maps to the Nth node.
		for (int n = 0; subvol != null && n != index; n++)
		{
			subvol = (_SUBVOL*)*(int*)((nint)subvol + 112);
		}
		if (subvol == null)
		{
			return;
		}
		*(sbyte*)((nint)subvol + 81) = 0;
		// Sends LB_RESETCONTENT and then LB_ADDSTRING once per PK node. The rows then match the PK
		// list order that the stored index at subvol+88 refers to.
		SendMessageW((HWND__*)*(int*)((nint)Mfc.GetDlgItem((CWnd*)dlg, 15338) + 32), 388u, 0u, 0);
		int count = 0;
		// PK nodes link through offset 268 and hold a narrow string at offset 4, which is widened
		// with chartowide before it is added.
		for (_TRNRPKS* pks = (_TRNRPKS*)*(int*)((nint)dlg + 33332); pks != null; pks = (_TRNRPKS*)*(int*)((nint)pks + 268))
		{
			char* text = chartowide((sbyte*)((nint)pks + 4));
			SendMessageW((HWND__*)*(int*)((nint)Mfc.GetDlgItem((CWnd*)dlg, 15338) + 32), 384u, 0u, (int)text);
			count++;
		}
		if (count != 0)
		{
			double* current = (double*)((nint)subvol + 88);
			// The stored double is reset to 0 when it is -1 or outside the list. For example, with
			// 3 PKs a stored 5.0 becomes 0 and row 0 is selected, while a stored 1.0 selects row
			// 1.
			if (*current == -1.0 || *current >= (double)count)
			{
				*current = 0.0;
			}
			int selection = (int)(*current);
			*(sbyte*)((nint)dlg + 35954) = 1;
			SendMessageW((HWND__*)*(int*)((nint)Mfc.GetDlgItem((CWnd*)dlg, 15338) + 32), 390u, (uint)selection, 0);
			*(sbyte*)((nint)dlg + 35954) = 0;
		}
		// The PK list is enabled even when it is empty, so count being 0 only skips setting a
		// selection.
		Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)dlg, 15338), 1);
		Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)dlg, 15261), 0);
		Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)dlg, 15263), 0);
		*(sbyte*)((nint)dlg + 35952) = 1;
	}

	/// <summary>
	/// Marks the selected subvolume by setting its byte at offset 81 to 2, using the same tree and
	/// list lookup as OnRestoreSubvolume.
	/// </summary>
	internal unsafe static void OnMarkSubvolumeRemoved(CTransversalesDlg* dlg)
	{
		if (*(byte*)((nint)dlg + 35954) != 0)
		{
			return;
		}
		_TREEITEM* selected = (_TREEITEM*)SendMessageW((HWND__*)*(int*)((nint)dlg + 1568), 4362u, 9u, 0);
		if (selected == null)
		{
			return;
		}
		_VOL* vol = (_VOL*)*(int*)((nint)dlg + 33328);
		while (vol != null && *(int*)((nint)vol + 516) != (nint)selected)
		{
			vol = (_VOL*)*(int*)((nint)vol + 520);
		}
		if (vol == null)
		{
			return;
		}
		int index = SendMessageW((HWND__*)*(int*)((nint)Mfc.GetDlgItem((CWnd*)dlg, 15336) + 32), 392u, 0u, 0);
		_SUBVOL* subvol = (_SUBVOL*)*(int*)((nint)vol + 512);
		for (int n = 0; subvol != null && n != index; n++)
		{
			subvol = (_SUBVOL*)*(int*)((nint)subvol + 112);
		}
		if (subvol == null)
		{
			return;
		}
		*(sbyte*)((nint)subvol + 81) = 2;
		// Disables the PK list and enables controls 15261 and 15263, which is the opposite of the
		// control state OnRestoreSubvolume leaves.
		Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)dlg, 15338), 0);
		Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)dlg, 15261), 1);
		Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)dlg, 15263), 1);
		*(sbyte*)((nint)dlg + 35952) = 1;
	}

	/// <summary>
	/// Copies the first int of the configuration chosen in combo box 15236 into the selected
	/// subvolume at offset 32.
	/// </summary>
	internal unsafe static void OnSelchangeTipoTransversal(CTransversalesDlg* dlg)
	{
		if (*(byte*)((nint)dlg + 35954) != 0)
		{
			return;
		}
		_TREEITEM* selected = (_TREEITEM*)SendMessageW((HWND__*)*(int*)((nint)dlg + 1568), 4362u, 9u, 0);
		if (selected == null)
		{
			return;
		}
		_VOL* vol = (_VOL*)*(int*)((nint)dlg + 33328);
		while (vol != null && *(int*)((nint)vol + 516) != (nint)selected)
		{
			vol = (_VOL*)*(int*)((nint)vol + 520);
		}
		if (vol == null)
		{
			return;
		}
		int index = SendMessageW((HWND__*)*(int*)((nint)Mfc.GetDlgItem((CWnd*)dlg, 15336) + 32), 392u, 0u, 0);
		_SUBVOL* subvol = (_SUBVOL*)*(int*)((nint)vol + 512);
		for (int n = 0; subvol != null && n != index; n++)
		{
			subvol = (_SUBVOL*)*(int*)((nint)subvol + 112);
		}
		if (subvol == null)
		{
			return;
		}
		// Sends CB_GETCURSEL. The result indexes the configuration list at dlg+33324, whose nodes
		// link through offset 1056.
		int configIndex = SendMessageW((HWND__*)*(int*)((nint)Mfc.GetDlgItem((CWnd*)dlg, 15236) + 32), 327u, 0u, 0);
		_CONFIGTRANS* config = (_CONFIGTRANS*)*(int*)((nint)dlg + 33324);
		for (int n = 0; config != null && n != configIndex; n++)
		{
			config = (_CONFIGTRANS*)*(int*)((nint)config + 1056);
		}
		// With no combo selection the index is -1, so the walk ends on null and nothing is written
		// and no flag is set.
		if (config != null)
		{
			*(int*)((nint)subvol + 32) = *(int*)config;
			*(sbyte*)((nint)dlg + 35952) = 1;
		}
	}

	/// <summary>
	/// Works like OnSelchangeTipoTransversal but reads combo box 15242 and writes the
	/// configuration's first int to subvolume offset 36.
	/// </summary>
	internal unsafe static void OnSelchangeTipoEstructura(CTransversalesDlg* dlg)
	{
		if (*(byte*)((nint)dlg + 35954) != 0)
		{
			return;
		}
		_TREEITEM* selected = (_TREEITEM*)SendMessageW((HWND__*)*(int*)((nint)dlg + 1568), 4362u, 9u, 0);
		if (selected == null)
		{
			return;
		}
		_VOL* vol = (_VOL*)*(int*)((nint)dlg + 33328);
		while (vol != null && *(int*)((nint)vol + 516) != (nint)selected)
		{
			vol = (_VOL*)*(int*)((nint)vol + 520);
		}
		if (vol == null)
		{
			return;
		}
		int index = SendMessageW((HWND__*)*(int*)((nint)Mfc.GetDlgItem((CWnd*)dlg, 15336) + 32), 392u, 0u, 0);
		_SUBVOL* subvol = (_SUBVOL*)*(int*)((nint)vol + 512);
		for (int n = 0; subvol != null && n != index; n++)
		{
			subvol = (_SUBVOL*)*(int*)((nint)subvol + 112);
		}
		if (subvol == null)
		{
			return;
		}
		int configIndex = SendMessageW((HWND__*)*(int*)((nint)Mfc.GetDlgItem((CWnd*)dlg, 15242) + 32), 327u, 0u, 0);
		_CONFIGTRANS* config = (_CONFIGTRANS*)*(int*)((nint)dlg + 33324);
		for (int n = 0; config != null && n != configIndex; n++)
		{
			config = (_CONFIGTRANS*)*(int*)((nint)config + 1056);
		}
		if (config != null)
		{
			*(int*)((nint)subvol + 36) = *(int*)config;
			*(sbyte*)((nint)dlg + 35952) = 1;
		}
	}

	/// <summary>
	/// Stores the state of check box 15259 in the selected subvolume's byte at offset 80 and
	/// updates the controls that depend on it.
	/// </summary>
	internal unsafe static void OnClickedSubvolumeCheck(CTransversalesDlg* dlg)
	{
		if (*(byte*)((nint)dlg + 35954) != 0)
		{
			return;
		}
		_TREEITEM* selected = (_TREEITEM*)SendMessageW((HWND__*)*(int*)((nint)dlg + 1568), 4362u, 9u, 0);
		if (selected == null)
		{
			return;
		}
		_VOL* vol = (_VOL*)*(int*)((nint)dlg + 33328);
		while (vol != null && *(int*)((nint)vol + 516) != (nint)selected)
		{
			vol = (_VOL*)*(int*)((nint)vol + 520);
		}
		if (vol == null)
		{
			return;
		}
		int index = SendMessageW((HWND__*)*(int*)((nint)Mfc.GetDlgItem((CWnd*)dlg, 15336) + 32), 392u, 0u, 0);
		_SUBVOL* subvol = (_SUBVOL*)*(int*)((nint)vol + 512);
		for (int n = 0; subvol != null && n != index; n++)
		{
			subvol = (_SUBVOL*)*(int*)((nint)subvol + 112);
		}
		if (subvol == null)
		{
			return;
		}
		// Sends BM_GETCHECK. Any nonzero state, checked or indeterminate, is stored as 1.
		byte check = (byte)((SendMessageW((HWND__*)*(int*)((nint)Mfc.GetDlgItem((CWnd*)dlg, 15259) + 32), 240u, 0u, 0) == 0) ? 0 : 1);
		byte* flag = (byte*)((nint)subvol + 80);
		*flag = check;
		// Controls 15239, 15242 and 15260 are enabled only while the box is unchecked. Controls
		// 15235 and 15337 also require the subvolume's byte at offset 44 to be nonzero.
		Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)dlg, 15239), (check == 0) ? 1 : 0);
		Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)dlg, 15242), (*flag == 0) ? 1 : 0);
		Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)dlg, 15260), (*flag == 0) ? 1 : 0);
		Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)dlg, 15235), (*flag == 0 && *(byte*)((nint)subvol + 44) != 0) ? 1 : 0);
		Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)dlg, 15337), (*flag == 0 && *(byte*)((nint)subvol + 44) != 0) ? 1 : 0);
		*(sbyte*)((nint)dlg + 35952) = 1;
	}

	/// <summary>
	/// Removes the selected subvolume. This handler has no guard check, so it runs even while the
	/// guard byte is set.
	/// </summary>
	internal unsafe static void OnRemoveSubvolume(CTransversalesDlg* dlg)
	{
		_TREEITEM* selected = (_TREEITEM*)SendMessageW((HWND__*)*(int*)((nint)dlg + 1568), 4362u, 9u, 0);
		if (selected == null)
		{
			return;
		}
		_VOL* vol = (_VOL*)*(int*)((nint)dlg + 33328);
		while (vol != null && *(int*)((nint)vol + 516) != (nint)selected)
		{
			vol = (_VOL*)*(int*)((nint)vol + 520);
		}
		if (vol == null)
		{
			return;
		}
		int index = SendMessageW((HWND__*)*(int*)((nint)Mfc.GetDlgItem((CWnd*)dlg, 15336) + 32), 392u, 0u, 0);
		// The address of the list head is kept as well as the node, so that gof can change the
		// head when the first subvolume is removed.
		_SUBVOL** head = (_SUBVOL**)((nint)vol + 512);
		_SUBVOL* subvol = (_SUBVOL*)*(int*)head;
		for (int n = 0; subvol != null && n != index; n++)
		{
			subvol = (_SUBVOL*)*(int*)((nint)subvol + 112);
		}
		if (subvol == null)
		{
			return;
		}
		// What happens next depends on gof's result: a non-null result updates the list box and
		// calls fzn, while null makes fzo run with the selected tree item instead.
		subvol = gof((CTrans*)((nint)dlg + 33312), head, subvol);
		if (subvol != null)
		{
			// Sends LB_DELETESTRING for the same row index, so the list box rows stay in line with
			// the shortened list.
			SendMessageW((HWND__*)*(int*)((nint)Mfc.GetDlgItem((CWnd*)dlg, 15336) + 32), 386u, (uint)index, 0);
			fzn(dlg, vol, subvol);
		}
		else
		{
			fzo(dlg, selected);
		}
		*(sbyte*)((nint)dlg + 35952) = 1;
	}

	/// <summary>
	/// Handles a click on the tree. It sets *pResult to 1 only when an item is selected, then calls
	/// gaj if that item is the one stored at dlg+33264 and gam for any other item.
	/// </summary>
	internal unsafe static void OnTreeClick(CTransversalesDlg* dlg, tagNMHDR* pNMHDR, int* pResult)
	{
		_TREEITEM* selected = (_TREEITEM*)SendMessageW((HWND__*)*(int*)((nint)dlg + 1568), 4362u, 9u, 0);
		if (selected == null)
		{
			return;
		}
		*pResult = 1;
		if ((nint)selected == (nint)(nuint)(uint)(*(int*)((nint)dlg + 33264)))
		{
			gaj(dlg);
		}
		else
		{
			gam(dlg);
		}
	}

	/// <summary>
	/// Handles TVN_BEGINLABELEDIT, where a nonzero result cancels the edit. It starts from 1, so
	/// editing is refused unless every check below passes.
	/// </summary>
	internal unsafe static void OnTreeBeginLabelEdit(CTransversalesDlg* dlg, tagNMHDR* pNMHDR, int* pResult)
	{
		*pResult = 1;
		// Reads the item handle from the notification structure at offset 16.
		uint item = (uint)(*(int*)((nint)pNMHDR + 16));
		if (item != 0u && (int)item != *(int*)((nint)dlg + 33264))
		{
			// Sends TVM_GETNEXTITEM with TVGN_PARENT, so only items that have a parent, are not
			// null, and are not the item stored at dlg+33264 can be renamed.
			if (SendMessageW((HWND__*)*(int*)((nint)dlg + 1568), 4362u, 3u, (int)item) != 0)
			{
				*pResult = 0;
			}
		}
	}

	/// <summary>
	/// Each OnSelectOptionN handler stores its own number, 0 to 7, in the int at dlg+3048. The last
	/// option clicked decides the value.
	/// </summary>
	internal unsafe static void OnSelectOption0(CTransversalesDlg* dlg)
	{
		*(int*)((nint)dlg + 3048) = 0;
	}

	internal unsafe static void OnSelectOption1(CTransversalesDlg* dlg)
	{
		*(int*)((nint)dlg + 3048) = 1;
	}

	internal unsafe static void OnSelectOption2(CTransversalesDlg* dlg)
	{
		*(int*)((nint)dlg + 3048) = 2;
	}

	internal unsafe static void OnSelectOption3(CTransversalesDlg* dlg)
	{
		*(int*)((nint)dlg + 3048) = 3;
	}

	internal unsafe static void OnSelectOption4(CTransversalesDlg* dlg)
	{
		*(int*)((nint)dlg + 3048) = 4;
	}

	internal unsafe static void OnSelectOption5(CTransversalesDlg* dlg)
	{
		*(int*)((nint)dlg + 3048) = 5;
	}

	internal unsafe static void OnSelectOption6(CTransversalesDlg* dlg)
	{
		*(int*)((nint)dlg + 3048) = 6;
	}

	internal unsafe static void OnSelectOption7(CTransversalesDlg* dlg)
	{
		*(int*)((nint)dlg + 3048) = 7;
	}

	/// <summary>
	/// Saves the row selected in PK list 15338 as a double at subvolume offset 88. A missing
	/// selection is stored as -1, which OnRestoreSubvolume later treats as row 0.
	/// </summary>
	internal unsafe static void OnSelchangeListPks(CTransversalesDlg* dlg)
	{
		if (*(byte*)((nint)dlg + 35954) != 0)
		{
			return;
		}
		_TREEITEM* selected = (_TREEITEM*)SendMessageW((HWND__*)*(int*)((nint)dlg + 1568), 4362u, 9u, 0);
		if (selected == null)
		{
			return;
		}
		_VOL* vol = (_VOL*)*(int*)((nint)dlg + 33328);
		while (vol != null && *(int*)((nint)vol + 516) != (nint)selected)
		{
			vol = (_VOL*)*(int*)((nint)vol + 520);
		}
		if (vol == null)
		{
			return;
		}
		int index = SendMessageW((HWND__*)*(int*)((nint)Mfc.GetDlgItem((CWnd*)dlg, 15336) + 32), 392u, 0u, 0);
		_SUBVOL* subvol = (_SUBVOL*)*(int*)((nint)vol + 512);
		for (int n = 0; subvol != null && n != index; n++)
		{
			subvol = (_SUBVOL*)*(int*)((nint)subvol + 112);
		}
		// Unlike the other handlers, a missing subvolume here just skips the write, because
		// nothing follows it.
		if (subvol != null)
		{
			HWND__* pkList = (HWND__*)*(int*)((nint)Mfc.GetDlgItem((CWnd*)dlg, 15338) + 32);
			*(double*)((nint)subvol + 88) = SendMessageW(pkList, 392u, 0u, 0);
		}
	}

	/// <summary>
	/// The ID and lParam are ignored. The message is passed on unchanged to the default window
	/// procedure.
	/// </summary>
	internal unsafe static void OnSysCommand(CTransversalesDlg* dlg, uint nID, int lParam)
	{
		Mfc.Default((CWnd*)dlg);
	}

	/// <summary>
	/// When the dialog is activated, this moves the TableCodigos grid's current cell back onto its
	/// current row in the column chosen from editando, then passes the message on for default
	/// handling.
	/// </summary>
	internal unsafe static void OnActivate(CTransversalesDlg* dlg, uint nState, CWnd* pWndOther, int bMinimized)
	{
		Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dlg + 2520);
		Control table = null;
		if (site != null)
		{
			table = esy(site);
		}
		// With no current cell there is no row to keep, so only the default handling runs.
		if (((TableCodigos)table).dataGridView1.CurrentCell == null)
		{
			Mfc.Default((CWnd*)dlg);
			return;
		}
		Microsoft.VisualC.MFC.CWinFormsControlSite* site2 = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dlg + 2520);
		Control table2 = null;
		if (site2 != null)
		{
			table2 = esy(site2);
		}
		int rowIndex = ((TableCodigos)table2).dataGridView1.CurrentCell.RowIndex;
		Microsoft.VisualC.MFC.CWinFormsControlSite* site3 = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dlg + 2520);
		Control table3 = null;
		if (site3 != null)
		{
			table3 = esy(site3);
		}
		// A negative editando leaves the current cell alone.
		if (((TableCodigos)table3).editando >= 0)
		{
			Microsoft.VisualC.MFC.CWinFormsControlSite* site4 = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dlg + 2520);
			Control table4 = null;
			if (site4 != null)
			{
				table4 = esy(site4);
			}
			// If editando is 0 the new column is 1, and for any positive value it is 0. For
			// example, editando 2 on row 4 selects row 4, column 0.
			int column = (((TableCodigos)table4).editando == 0) ? 1 : 0;
			Microsoft.VisualC.MFC.CWinFormsControlSite* site5 = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dlg + 2520);
			TableCodigos table5 = null;
			if (site5 != null)
			{
				table5 = (TableCodigos)esy(site5);
			}
			Microsoft.VisualC.MFC.CWinFormsControlSite* site6 = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)dlg + 2520);
			Control table6 = null;
			if (site6 != null)
			{
				table6 = esy(site6);
			}
			((TableCodigos)table6).dataGridView1.CurrentCell = table5.dataGridView1.Rows[rowIndex].Cells[column];
		}
		Mfc.Default((CWnd*)dlg);
	}

	/// <summary>
	/// Only lParam 2 sets the flag at dlg+35952 and calls fvh. Every call returns 1.
	/// </summary>
	internal unsafe static int OnTableNotify(CTransversalesDlg* dlg, uint wParam, int lParam)
	{
		if (lParam == 2)
		{
			*(sbyte*)((nint)dlg + 35952) = 1;
			fvh(dlg);
		}
		return 1;
	}

	/// <summary>
	/// Returns true when CStringCompare reports 0 between the first string and the text buffer of
	/// the second.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CStringEquals(ATL.bf* str1, ATL.bf* str2)
	{
		return CStringCompare(str1, GetString((ATL.bg*)str2)) == 0;
	}

	/// <summary>
	/// Each GetControl overload reads the site pointer stored at host+80, gets the hosted Control
	/// through esy, and casts it to that host's table type. A null site yields null, and an object
	/// of another type throws InvalidCastException.
	/// </summary>
	internal unsafe static TableTransversales GetControl(Microsoft.VisualC.MFC.jo* host)
	{
		Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)host + 80);
		Control control = null;
		if (site != null)
		{
			control = esy(site);
		}
		return (TableTransversales)control;
	}

	internal unsafe static TablePlanta GetControl(Microsoft.VisualC.MFC.jp* host)
	{
		Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)host + 80);
		Control control = null;
		if (site != null)
		{
			control = esy(site);
		}
		return (TablePlanta)control;
	}

	internal unsafe static TableLongitudinal GetControl(Microsoft.VisualC.MFC.jq* host)
	{
		Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)host + 80);
		Control control = null;
		if (site != null)
		{
			control = esy(site);
		}
		return (TableLongitudinal)control;
	}

	internal unsafe static TableCodigos GetControl(Microsoft.VisualC.MFC.jr* host)
	{
		Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)host + 80);
		Control control = null;
		if (site != null)
		{
			control = esy(site);
		}
		return (TableCodigos)control;
	}

	internal unsafe static TablePKsTransv GetControl(Microsoft.VisualC.MFC.js* host)
	{
		Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)host + 80);
		Control control = null;
		if (site != null)
		{
			control = esy(site);
		}
		return (TablePKsTransv)control;
	}

	internal unsafe static TableLimites GetControl(Microsoft.VisualC.MFC.jt* host)
	{
		Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)host + 80);
		Control control = null;
		if (site != null)
		{
			control = esy(site);
		}
		return (TableLimites)control;
	}

	internal unsafe static TableConfig GetControl(Microsoft.VisualC.MFC.ju* host)
	{
		Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)host + 80);
		Control control = null;
		if (site != null)
		{
			control = esy(site);
		}
		return (TableConfig)control;
	}

	internal unsafe static TablePKs GetControl(Microsoft.VisualC.MFC.jv* host)
	{
		Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)host + 80);
		Control control = null;
		if (site != null)
		{
			control = esy(site);
		}
		return (TablePKs)control;
	}

	/// <summary>
	/// Each DDX_ManagedControl overload tries to create the hosted control only when both the int
	/// at control+32 is zero and GetControlUnknown returns null. Creation runs through that
	/// overload's helper with the ID and the int at pDX+4. Short-circuit evaluation skips creation
	/// for a control that already exists, and a helper result of 0 raises the MFC not-supported
	/// exception.
	/// </summary>
	internal unsafe static void DDX_ManagedControl(CDataExchange* pDX, int nIDC, Microsoft.VisualC.MFC.jo* control)
	{
		if (*(int*)((nint)control + 32) == 0 && Mfc.GetControlUnknown((CWnd*)control) == null && gdx(control, 0u, nIDC, *(int*)((nint)pDX + 4)) == 0)
		{
			AfxThrowNotSupportedException();
		}
	}

	internal unsafe static void DDX_ManagedControl(CDataExchange* pDX, int nIDC, Microsoft.VisualC.MFC.jp* control)
	{
		if (*(int*)((nint)control + 32) == 0 && Mfc.GetControlUnknown((CWnd*)control) == null && gdy(control, 0u, nIDC, *(int*)((nint)pDX + 4)) == 0)
		{
			AfxThrowNotSupportedException();
		}
	}

	internal unsafe static void DDX_ManagedControl(CDataExchange* pDX, int nIDC, Microsoft.VisualC.MFC.jq* control)
	{
		if (*(int*)((nint)control + 32) == 0 && Mfc.GetControlUnknown((CWnd*)control) == null && gdz(control, 0u, nIDC, *(int*)((nint)pDX + 4)) == 0)
		{
			AfxThrowNotSupportedException();
		}
	}

	internal unsafe static void DDX_ManagedControl(CDataExchange* pDX, int nIDC, Microsoft.VisualC.MFC.jr* control)
	{
		if (*(int*)((nint)control + 32) == 0 && Mfc.GetControlUnknown((CWnd*)control) == null && gea(control, 0u, nIDC, *(int*)((nint)pDX + 4)) == 0)
		{
			AfxThrowNotSupportedException();
		}
	}

	internal unsafe static void DDX_ManagedControl(CDataExchange* pDX, int nIDC, Microsoft.VisualC.MFC.js* control)
	{
		if (*(int*)((nint)control + 32) == 0 && Mfc.GetControlUnknown((CWnd*)control) == null && geb(control, 0u, nIDC, *(int*)((nint)pDX + 4)) == 0)
		{
			AfxThrowNotSupportedException();
		}
	}

	internal unsafe static void DDX_ManagedControl(CDataExchange* pDX, int nIDC, Microsoft.VisualC.MFC.jt* control)
	{
		if (*(int*)((nint)control + 32) == 0 && Mfc.GetControlUnknown((CWnd*)control) == null && gec(control, 0u, nIDC, *(int*)((nint)pDX + 4)) == 0)
		{
			AfxThrowNotSupportedException();
		}
	}

	internal unsafe static void DDX_ManagedControl(CDataExchange* pDX, int nIDC, Microsoft.VisualC.MFC.ju* control)
	{
		if (*(int*)((nint)control + 32) == 0 && Mfc.GetControlUnknown((CWnd*)control) == null && ged(control, 0u, nIDC, *(int*)((nint)pDX + 4)) == 0)
		{
			AfxThrowNotSupportedException();
		}
	}

	internal unsafe static void DDX_ManagedControl(CDataExchange* pDX, int nIDC, Microsoft.VisualC.MFC.jv* control)
	{
		if (*(int*)((nint)control + 32) == 0 && Mfc.GetControlUnknown((CWnd*)control) == null && gee(control, 0u, nIDC, *(int*)((nint)pDX + 4)) == 0)
		{
			AfxThrowNotSupportedException();
		}
	}

	/// <summary>
	/// Each GetControlHandle overload finds the hosted control the same way as GetControl and
	/// returns its Windows handle as a native HWND pointer.
	/// </summary>
	internal unsafe static HWND__* GetControlHandle(Microsoft.VisualC.MFC.jo* host)
	{
		Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)host + 80);
		Control control = null;
		if (site != null)
		{
			control = esy(site);
		}
		return (HWND__*)control.Handle.ToPointer();
	}

	internal unsafe static HWND__* GetControlHandle(Microsoft.VisualC.MFC.jp* host)
	{
		Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)host + 80);
		Control control = null;
		if (site != null)
		{
			control = esy(site);
		}
		return (HWND__*)control.Handle.ToPointer();
	}

	internal unsafe static HWND__* GetControlHandle(Microsoft.VisualC.MFC.jq* host)
	{
		Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)host + 80);
		Control control = null;
		if (site != null)
		{
			control = esy(site);
		}
		return (HWND__*)control.Handle.ToPointer();
	}

	internal unsafe static HWND__* GetControlHandle(Microsoft.VisualC.MFC.jr* host)
	{
		Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)host + 80);
		Control control = null;
		if (site != null)
		{
			control = esy(site);
		}
		return (HWND__*)control.Handle.ToPointer();
	}

	internal unsafe static HWND__* GetControlHandle(Microsoft.VisualC.MFC.js* host)
	{
		Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)host + 80);
		Control control = null;
		if (site != null)
		{
			control = esy(site);
		}
		return (HWND__*)control.Handle.ToPointer();
	}

	internal unsafe static HWND__* GetControlHandle(Microsoft.VisualC.MFC.jt* host)
	{
		Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)host + 80);
		Control control = null;
		if (site != null)
		{
			control = esy(site);
		}
		return (HWND__*)control.Handle.ToPointer();
	}

	internal unsafe static HWND__* GetControlHandle(Microsoft.VisualC.MFC.ju* host)
	{
		Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)host + 80);
		Control control = null;
		if (site != null)
		{
			control = esy(site);
		}
		return (HWND__*)control.Handle.ToPointer();
	}

	internal unsafe static HWND__* GetControlHandle(Microsoft.VisualC.MFC.jv* host)
	{
		Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)host + 80);
		Control control = null;
		if (site != null)
		{
			control = esy(site);
		}
		return (HWND__*)control.Handle.ToPointer();
	}

	/// <summary>
	/// The GetRuntimeClass helpers for these small dialogs all return CDialog's runtime class
	/// rather than a class of their own.
	/// </summary>
	internal unsafe static CRuntimeClass* GetRuntimeClassSeleccionaCodigo()
	{
		return Mfc.CDialog_GetThisClass();
	}

	/// <summary>
	/// Binds the member at dlg+116 to control 15226. The DoDataExchange bodies that are empty bind
	/// no controls.
	/// </summary>
	internal unsafe static void DoDataExchange(CSeleccionaCodigoDlg* dlg, CDataExchange* pDX)
	{
		DDX_Control(pDX, 15226, (CWnd*)((nint)dlg + 116));
	}

	/// <summary>
	/// Each GetMessageMap returns the map built by its own helper, which decides which messages
	/// reach that dialog.
	/// </summary>
	internal unsafe static AFX_MSGMAP* GetMessageMap(CSeleccionaCodigoDlg* dlg)
	{
		return gev();
	}

	/// <summary>
	/// Accepting the code dialog only forwards to gex.
	/// </summary>
	internal unsafe static void OnAcceptCodigo(CSeleccionaCodigoDlg* dlg)
	{
		gex(dlg);
	}

	internal unsafe static CRuntimeClass* GetRuntimeClassSeleccionarCapaCombo()
	{
		return Mfc.CDialog_GetThisClass();
	}

	internal unsafe static void DoDataExchange(CSeleccionarCapaComboDlg* dlg, CDataExchange* pDX)
	{
	}

	internal unsafe static AFX_MSGMAP* GetMessageMap(CSeleccionarCapaComboDlg* dlg)
	{
		return gfg();
	}

	internal unsafe static void DoDataExchange(CSeleccionarCapaTransversales* dlg, CDataExchange* pDX)
	{
		DDX_Control(pDX, 14010, (CWnd*)((nint)dlg + 116));
	}

	internal unsafe static AFX_MSGMAP* GetMessageMap(CSeleccionarCapaTransversales* dlg)
	{
		return gfo();
	}

	internal unsafe static CRuntimeClass* GetRuntimeClassSeleccionarLimites()
	{
		return Mfc.CDialog_GetThisClass();
	}

	internal unsafe static void DoDataExchange(CSeleccionarLimitesDlg* dlg, CDataExchange* pDX)
	{
	}

	internal unsafe static AFX_MSGMAP* GetMessageMap(CSeleccionarLimitesDlg* dlg)
	{
		return gfy();
	}

	internal unsafe static CRuntimeClass* GetRuntimeClassSeleccionarListaPKs()
	{
		return Mfc.CDialog_GetThisClass();
	}

	internal unsafe static void DoDataExchange(CSeleccionarListaPKs* dlg, CDataExchange* pDX)
	{
	}

	internal unsafe static AFX_MSGMAP* GetMessageMap(CSeleccionarListaPKs* dlg)
	{
		return ggi();
	}

	internal unsafe static CRuntimeClass* GetRuntimeClassSeleccionarOperacion()
	{
		return Mfc.CDialog_GetThisClass();
	}

	internal unsafe static void DoDataExchange(CSeleccionarOperacionDlg* dlg, CDataExchange* pDX)
	{
	}

	internal unsafe static AFX_MSGMAP* GetMessageMap(CSeleccionarOperacionDlg* dlg)
	{
		return ggs();
	}

	/// <summary>
	/// These four helpers enable or disable a pair of controls together: 12536 with 15138 for the
	/// operation group, and 12537 with 15141 for the renewal group.
	/// </summary>
	internal unsafe static void DisableOperacion(CSeleccionarOperacionDlg* dlg)
	{
		Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)dlg, 12536), 0);
		Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)dlg, 15138), 0);
	}

	internal unsafe static void EnableOperacion(CSeleccionarOperacionDlg* dlg)
	{
		Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)dlg, 12536), 1);
		Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)dlg, 15138), 1);
	}

	internal unsafe static void DisableRenovacion(CSeleccionarOperacionDlg* dlg)
	{
		Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)dlg, 12537), 0);
		Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)dlg, 15141), 0);
	}

	internal unsafe static void EnableRenovacion(CSeleccionarOperacionDlg* dlg)
	{
		Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)dlg, 12537), 1);
		Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)dlg, 15141), 1);
	}

	internal unsafe static CRuntimeClass* GetRuntimeClassTamanoTransversales()
	{
		return Mfc.CDialog_GetThisClass();
	}

	internal unsafe static void DoDataExchange(CTamanoTransversales* dlg, CDataExchange* pDX)
	{
	}

	internal unsafe static AFX_MSGMAP* GetMessageMap(CTamanoTransversales* dlg)
	{
		return ghi();
	}

	internal unsafe static CRuntimeClass* GetRuntimeClassTipoBloques()
	{
		return Mfc.CDialog_GetThisClass();
	}

	internal unsafe static void DoDataExchange(CTipoBloquesDlg* dlg, CDataExchange* pDX)
	{
		DDX_Control(pDX, 15226, (CWnd*)((nint)dlg + 116));
		DDX_Control(pDX, 15152, (CWnd*)((nint)dlg + 200));
	}

	internal unsafe static AFX_MSGMAP* GetMessageMap(CTipoBloquesDlg* dlg)
	{
		return ght();
	}

	/// <summary>
	/// Runs gia before OnCancel, so that work is done while the dialog still exists.
	/// </summary>
	internal unsafe static void OnCloseTipoBloques(CTipoBloquesDlg* dlg)
	{
		gia(dlg);
		Mfc.CDialog_OnCancel((CDialog*)dlg);
	}

	/// <summary>
	/// Reads one line from the stream held at reader+4 into buffer and drops LF, FF, CR and NUL
	/// bytes. It always writes a terminating zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool LeerLinea(CLeerLineaFichero* reader, sbyte* buffer, int max)
	{
		// Starting the count at 1 leaves room for the terminator. For example, with max 5 and the
		// input "abcdef", the loop reads 4 bytes, stores "abcd", and then writes the zero as the
		// fifth byte.
		int read = 1;
		sbyte ch = 0;
		sbyte* output = buffer;
		// The loop stops after reading LF, after a byte equal to -1 as an sbyte (that byte is
		// stored first), or when the count reaches max.
		while (read < max && ch != 10 && ch != -1)
		{
			ch = (sbyte)fgetc(*(int*)((nint)reader + 4));
			read++;
			// End of file is checked before the byte is stored, so the EOF value never reaches the
			// buffer. The loop breaks with whatever has been collected so far.
			if (feof(*(int*)((nint)reader + 4)) != 0)
			{
				break;
			}
			switch (ch)
			{
			case 10:
			case 12:
			case 13:
			case 0:
				break;
			default:
				*output = ch;
				output++;
				break;
			}
			// A stream error returns false without writing the terminator. Reaching end of file
			// still returns true, even when the line is empty.
			if (ferror(*(int*)((nint)reader + 4)) != 0)
			{
				return false;
			}
		}
		*output = 0;
		return true;
	}

	/// <summary>
	/// The seccion and linea arguments are unused. The result is true when CStringLoadString
	/// returns nonzero for resource nID.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool LeeString(uint nID, ATL.bf* str, int seccion, int linea)
	{
		return CStringLoadString(str, nID) != 0;
	}

	/// <summary>
	/// Zeroes the two doubles at offsets 0 and 8 and the ints at offsets 16 and 20, then returns
	/// the same pointer so calls can be chained.
	/// </summary>
	internal unsafe static _MOVIDO* InitMovido(_MOVIDO* movido)
	{
		*(double*)movido = 0.0;
		*(double*)((nint)movido + 8) = 0.0;
		*(int*)((nint)movido + 20) = 0;
		*(int*)((nint)movido + 16) = 0;
		return movido;
	}

	/// <summary>
	/// Zeroes the five doubles at offsets 0 to 32 and the four ints at offsets 40 to 52, then
	/// returns the same pointer.
	/// </summary>
	internal unsafe static _TRANSPORTE* InitTransporte(_TRANSPORTE* transporte)
	{
		*(double*)transporte = 0.0;
		*(double*)((nint)transporte + 8) = 0.0;
		*(double*)((nint)transporte + 16) = 0.0;
		*(double*)((nint)transporte + 24) = 0.0;
		*(double*)((nint)transporte + 32) = 0.0;
		*(int*)((nint)transporte + 44) = 0;
		*(int*)((nint)transporte + 40) = 0;
		*(int*)((nint)transporte + 52) = 0;
		*(int*)((nint)transporte + 48) = 0;
		return transporte;
	}

	/// <summary>
	/// Frees every node of the volume list whose head is at volumen+4, then clears the head. It
	/// always returns true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool LiberarVolumenes(CVolumen* volumen)
	{
		_VOLUMEN* item = (_VOLUMEN*)*(int*)((nint)volumen + 4);
		while (item != null)
		{
			// The next pointer at offset 28 is read before free, because the node's memory can no
			// longer be read once it has been freed.
			_VOLUMEN* siguiente = (_VOLUMEN*)*(int*)((nint)item + 28);
			free((void*)item);
			item = siguiente;
		}
		*(int*)((nint)volumen + 4) = 0;
		return true;
	}
}
