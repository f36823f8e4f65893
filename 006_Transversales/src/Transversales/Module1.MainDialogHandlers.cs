/*
 * Handles events and helper work for the transversal dialog by reading and writing its native
 * state at fixed byte offsets from the dialog pointer. Small accessors built on At read and write
 * ints, bytes, doubles and pointers. List walkers find nodes by position or by tree item, and copy
 * helpers rebuild configuration, PK, transversal and performance nodes into the working lists.
 * Handlers query controls with Win32 messages through SendMessageW and set the byte at
 * ModifiedFlag when they change data. Many handlers return early while LoadingFlag or
 * FillingVolumesFlag is set, so notifications raised while the dialog fills its own controls are
 * ignored.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualC.MFC;
using Transversales;

    internal partial class Module1
    {
        /// <summary>
        /// Standard Win32 message and flag values sent through SendMessageW: tab-control current
        /// selection, tree-view item navigation with the parent and caret flags, combo and list box
        /// current selection, edit selection and caret scrolling, and button check state.
        /// </summary>
        private const uint TcmGetCurSel = 0x130B;
        private const uint TvmGetNextItem = 0x110A;
        private const uint TvgnParent = 3u;
        private const uint TvgnCaret = 9u;
        private const uint CbGetCurSel = 0x147;
        private const uint LbGetCurSel = 0x188;
        private const uint EmSetSel = 0xB1;
        private const uint EmScrollCaret = 0xB7;
        private const uint BmGetCheck = 0xF0;
        /// <summary>
        /// Offset inside an MFC window object where the native window handle is read as a 32-bit
        /// int; DialogItemHandle and the subvolume edit code both depend on it.
        /// </summary>
        private const int WindowHandleOffset = 32;

        /// <summary>
        /// Byte offsets into the dialog object, each used only through the At-based accessors; the
        /// handlers treat each slot as its name says: a window handle, list head, tree item, hosted
        /// control site or one-byte flag.
        /// </summary>
        private const int DrawAreaHandle = 240;
        private const int ConfigTabHandle = 1312;
        private const int VolumeTreeHandle = 1568;
        private const int MainTreeHandle = 1688;
        private const int OptionsTreeHandle = 1808;
        private const int MainTabHandle = 1928;
        private const int PkTransvTableSite = 2604;
        private const int ConfigTableSite = 2772;
        private const int PksTableSite = 2856;
        private const int GeometryOffset = 2884;
        private const int WorkConfigList = 3068;
        private const int WorkPkList = 3076;
        private const int SectionParamA = 3912;
        private const int SectionParamB = 3920;
        private const int ConfigRootItem = 33256;
        private const int PkRootItem = 33260;
        private const int AuxRootItem = 33268;
        private const int OptionsRootItem = 33276;
        private const int OptionItem0 = 33288;
        private const int OptionItem1 = 33292;
        private const int OptionItem2 = 33296;
        private const int OptionItem3 = 33300;
        private const int TransOffset = 33312;
        private const int PkList = 33320;
        private const int ConfigList = 33324;
        private const int VolumeList = 33328;
        private const int RpksSetList = 33332;
        private const int StationOrigin = 33600;
        private const int ModeFlag = 34376;
        private const int ModeText = 34377;
        private const int ComboSelection = 34636;
        private const int ModifiedFlag = 35952;
        private const int LoadingFlag = 35953;
        private const int FillingVolumesFlag = 35954;
        private const int MdtOffset = 123664;

        /// <summary>
        /// Byte offsets inside linked-list nodes: each Next offset holds the pointer to the
        /// following node, TreeItem offsets hold the tree item a node is shown under, and the list
        /// offsets hold the head of a child list.
        /// </summary>
        private const int PkTransList = 272;
        private const int PkTreeItem = 276;
        private const int PkNext = 280;
        private const int ConfigTreeItem = 1052;
        private const int ConfigNext = 1056;
        private const int TransPerfList = 8;
        private const int TransNext = 12;
        private const int PerfNext = 60;
        private const int RpksSetNext = 268;
        private const int RpksSetList260 = 260;
        private const int VolumeSubvolumes = 512;
        private const int VolumeTreeItem = 516;
        private const int VolumeNext = 520;
        private const int SubvolumeNext = 112;

        /// <summary>
        /// Plain byte arithmetic that every other accessor builds on; there is no bounds check, so
        /// each offset must match the native layout exactly.
        /// </summary>
        private static unsafe byte* At(void* p, int offset)
        {
            return (byte*)p + offset;
        }

        /// <summary>
        /// Reads a 32-bit int and reinterprets it as a pointer, so this matches the native layout
        /// only where pointers are 4 bytes wide.
        /// </summary>
        private static unsafe void* ReadPtr(void* p, int offset)
        {
            return (void*)*(int*)At(p, offset);
        }

        private static unsafe int ReadInt(void* p, int offset)
        {
            return *(int*)At(p, offset);
        }

        private static unsafe void WriteInt(void* p, int offset, int value)
        {
            *(int*)At(p, offset) = value;
        }

        private static unsafe byte ReadByte(void* p, int offset)
        {
            return *At(p, offset);
        }

        private static unsafe void WriteByte(void* p, int offset, byte value)
        {
            *At(p, offset) = value;
        }

        private static unsafe double ReadDouble(void* p, int offset)
        {
            return *(double*)At(p, offset);
        }

        /// <summary>
        /// Follows the pointer stored at nextOffset and returns the node at the zero-based index,
        /// or null when the list is shorter. Example: on A→B→C, index 2 returns C and index 3
        /// returns null; a negative index never matches a position, so it also returns null.
        /// </summary>
        private static unsafe void* NodeAt(void* head, int nextOffset, int index)
        {
            int position = 0;
            for (void* node = head; node != null; node = ReadPtr(node, nextOffset))
            {
                if (position == index)
                {
                    return node;
                }
                position++;
            }
            return null;
        }

        /// <summary>
        /// Returns the zero-based position of the first node whose tree item matches. When nothing
        /// matches it returns the list length, for example 3 for a three-node list, not -1, so a
        /// caller receives an index one past the end.
        /// </summary>
        private static unsafe int IndexOfTreeItem(void* head, int itemOffset, int nextOffset, void* treeItem)
        {
            int index = 0;
            for (void* node = head; node != null; node = ReadPtr(node, nextOffset))
            {
                if (ReadPtr(node, itemOffset) == treeItem)
                {
                    break;
                }
                index++;
            }
            return index;
        }

        /// <summary>
        /// Same walk as IndexOfTreeItem, but returns the node itself, or null when the list is
        /// empty or no node carries the tree item.
        /// </summary>
        private static unsafe void* FindByTreeItem(void* head, int itemOffset, int nextOffset, void* treeItem)
        {
            for (void* node = head; node != null; node = ReadPtr(node, nextOffset))
            {
                if (ReadPtr(node, itemOffset) == treeItem)
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the MFC window object for a control ID and reads its native handle, so the caller
        /// can send messages to the control directly.
        /// </summary>
        private static unsafe int DialogItemHandle(CTransversalesDlg* b, int id)
        {
            return ReadInt(Mfc.GetDlgItem((CWnd*)b, id), WindowHandleOffset);
        }

        /// <summary>
        /// Reads the control-site pointer stored at offset in the dialog and passes it to esy. It
        /// returns null when the slot is empty, and the callers that cast the result and use it at
        /// once depend on the site already existing.
        /// </summary>
        private static unsafe Control HostedControl(CTransversalesDlg* b, int offset)
        {
            CWinFormsControlSite* site = (CWinFormsControlSite*)ReadPtr(b, offset);
            Control control = null;
            if (site != null)
            {
                control = esy(site);
            }
            return control;
        }

        /// <summary>
        /// Reads the source configuration's fields at their node offsets and passes them to goe
        /// together with the list head and the after node; the two text fields are passed as
        /// pointers into the source node. Callers feed the returned node back in as after for the
        /// next call.
        /// </summary>
        private static unsafe _CONFIGTRANS* CopyConfig(CTrans* trans, _CONFIGTRANS** list, _CONFIGTRANS* after, _CONFIGTRANS* source)
        {
            return goe(trans, list, after, false, ReadInt(source, 0), ReadInt(source, 532), ReadInt(source, 4), ReadByte(source, 8) != 0, ReadByte(source, 9) != 0, ReadInt(source, 12), (sbyte*)At(source, 16), (sbyte*)At(source, 272), ReadByte(source, 528) != 0, true, 0, 0, 0);
        }

        /// <summary>
        /// Same pattern for a PK node: the double at 0, text starting at byte 9, the int at 268 and
        /// the flag byte at 8. PrepareSelectedPksCopy uses that same byte 8 to pick PKs.
        /// </summary>
        private static unsafe _PKTRANS* CopyPk(CTrans* trans, _PKTRANS** list, _PKTRANS* after, _PKTRANS* source)
        {
            return goe(trans, list, after, false, ReadDouble(source, 0), (sbyte*)At(source, 9), ReadInt(source, 268), ReadByte(source, 8) != 0, 0, 0);
        }

        /// <summary>
        /// Passes a transversal's int id at 0 and its two flag bytes at 4 and 5 to goe.
        /// </summary>
        private static unsafe _TRANS* CopyTrans(CTrans* trans, _TRANS** list, _TRANS* after, _TRANS* source)
        {
            return goe(trans, list, after, false, ReadInt(source, 0), ReadByte(source, 4) != 0, ReadByte(source, 5) != 0, 0);
        }

        /// <summary>
        /// Passes a performance's fields to goe; the double data at byte 32 is passed by address,
        /// not by value.
        /// </summary>
        private static unsafe _PERF* CopyPerf(CTrans* trans, _PERF** list, _PERF* after, _PERF* source)
        {
            return goe(trans, list, after, false, (double*)At(source, 32), ReadByte(source, 24) != 0, ReadInt(source, 4), ReadInt(source, 12), ReadInt(source, 0), ReadByte(source, 25) != 0, 0, 0, ReadInt(source, 8), ReadInt(source, 16));
        }

        /// <summary>
        /// Resolves the selection in two steps. The caret item of the volume tree picks the volume
        /// whose tree item matches, and then the current selection of list box 15336 picks a
        /// subvolume by position. It returns null with volume null when no tree item is selected or
        /// no volume matches. When the list box has no selection it answers -1 (LB_ERR), which
        /// NodeAt turns into null while volume stays set.
        /// </summary>
        private static unsafe _SUBVOL* FindSelectedSubvolume(CTransversalesDlg* b, out _VOL* volume)
        {
            volume = null;
            _TREEITEM* selected = (_TREEITEM*)SendMessageW(ReadInt(b, VolumeTreeHandle), TvmGetNextItem, TvgnCaret, 0);
            if (selected == null)
            {
                return null;
            }
            volume = (_VOL*)FindByTreeItem(ReadPtr(b, VolumeList), VolumeTreeItem, VolumeNext, selected);
            if (volume == null)
            {
                return null;
            }
            int index = SendMessageW(DialogItemHandle(b, 15336), LbGetCurSel, 0u, 0);
            return (_SUBVOL*)NodeAt(ReadPtr(volume, VolumeSubvolumes), SubvolumeNext, index);
        }

        /// <summary>
        /// Maps a tree item and its parent to a pair of indices for the given tab, writing -1 to
        /// both when nothing is selected and -1 to papa when the item is a root. On tab 0 the
        /// configuration root maps to 0, the options root to 1 and any other root to 2. For tab
        /// values other than 0 and 1 nothing is written, and in every case the method returns true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool GetTreeSelectionIndices(CTransversalesDlg* b, int tab, _TREEITEM* Papa, _TREEITEM* Item, int* papa, int* item)
        {
            if (tab == 0)
            {
                if (Papa == null)
                {
                    if (Item == null)
                    {
                        *papa = -1;
                        *item = -1;
                        return true;
                    }
                    *papa = -1;
                    if (Item == ReadPtr(b, ConfigRootItem))
                    {
                        *item = 0;
                    }
                    else
                    {
                        *item = Item == ReadPtr(b, OptionsRootItem) ? 1 : 2;
                    }
                    return true;
                }
                // Configuration children get their position in the configuration list, or the list
                // length if the item is not there. When the parent is neither the configuration
                // root nor the options root, neither output is written.
                if (Papa == ReadPtr(b, ConfigRootItem))
                {
                    *papa = 0;
                    *item = IndexOfTreeItem(ReadPtr(b, ConfigList), ConfigTreeItem, ConfigNext, Item);
                }
                else if (Papa == ReadPtr(b, OptionsRootItem))
                {
                    *papa = 1;
                    // Option children are matched one at a time; if none matches, *item keeps
                    // whatever the caller stored.
                    if (Item == ReadPtr(b, OptionItem0))
                    {
                        *item = 0;
                    }
                    if (Item == ReadPtr(b, OptionItem1))
                    {
                        *item = 1;
                    }
                    if (Item == ReadPtr(b, OptionItem2))
                    {
                        *item = 2;
                    }
                    if (Item == ReadPtr(b, OptionItem3))
                    {
                        *item = 3;
                    }
                }
            }
            else if (tab == 1)
            {
                // On tab 1 the PK root maps to 0 and any other root maps to 1.
                if (Papa == null)
                {
                    if (Item == null)
                    {
                        *papa = -1;
                        *item = -1;
                        return true;
                    }
                    *papa = -1;
                    *item = Item != ReadPtr(b, PkRootItem) ? 1 : 0;
                    return true;
                }
                // A direct child of the PK root gets its own position in the PK list.
                if (Papa == ReadPtr(b, PkRootItem))
                {
                    *papa = 0;
                    *item = IndexOfTreeItem(ReadPtr(b, PkList), PkTreeItem, PkNext, Item);
                }
                else
                {
                    // For any other parent, the parent is looked up in the PK list instead; its
                    // position is reported as item while papa stays 0.
                    int pkIndex = IndexOfTreeItem(ReadPtr(b, PkList), PkTreeItem, PkNext, Papa);
                    *papa = 0;
                    *item = pkIndex;
                }
            }
            return true;
        }

        /// <summary>
        /// When page 1 of the main tab is showing and the PK root is the caret item of the main
        /// tree, the wheel direction is passed to fwz: 1 for a positive zDelta (wheel rotated
        /// forward) and 0 otherwise. The message always goes on to default MFC handling afterwards.
        /// </summary>
        internal static unsafe int OnMouseWheel(CTransversalesDlg* b, uint nFlags, short zDelta, CPoint pt)
        {
            int page = SendMessageW(ReadInt(b, MainTabHandle), TcmGetCurSel, 0u, 0);
            _TREEITEM* selected = (_TREEITEM*)SendMessageW(ReadInt(b, MainTreeHandle), TvmGetNextItem, TvgnCaret, 0);
            if (page == 1 && selected == ReadPtr(b, PkRootItem))
            {
                fwz(b, zDelta > 0 ? 1u : 0u, 0u, 0);
            }
            return Mfc.Default((CWnd*)b);
        }

        /// <summary>
        /// Page 0 shows control 15345 and hides 15344. On page 1, 15345 is hidden and 15344 shown,
        /// because the page index itself is passed as the show command.
        /// </summary>
        internal static unsafe void OnConfigTabChanged(CTransversalesDlg* b, tagNMHDR* pNMHDR, int* pResult)
        {
            int page = SendMessageW(ReadInt(b, ConfigTabHandle), TcmGetCurSel, 0u, 0);
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15345), page == 0 ? 1 : 0);
            Mfc.ShowWindow(Mfc.GetDlgItem((CWnd*)b, 15344), page);
            *pResult = 0;
        }

        /// <summary>
        /// *pResult starts at 1, which cancels the label edit. Offset 16 is the hItem of the TVITEM
        /// that follows the NMHDR in a 32-bit NMTVDISPINFO. Editing is allowed (0) only for an item
        /// that is neither the PK root nor the auxiliary root and whose parent is a root other than
        /// the PK root.
        /// </summary>
        internal static unsafe void OnBeginLabelEdit(CTransversalesDlg* b, tagNMHDR* pNMHDR, int* pResult)
        {
            *pResult = 1;
            _TREEITEM* edited = (_TREEITEM*)ReadPtr(pNMHDR, 16);
            if (edited != null && edited != ReadPtr(b, PkRootItem) && edited != ReadPtr(b, AuxRootItem))
            {
                int tree = ReadInt(b, MainTreeHandle);
                _TREEITEM* parent = (_TREEITEM*)SendMessageW(tree, TvmGetNextItem, TvgnParent, (int)edited);
                // A TVGN_PARENT query that returns 0 for the parent means the parent is itself a
                // top-level item.
                if (parent != null && parent != ReadPtr(b, PkRootItem) && SendMessageW(tree, TvmGetNextItem, TvgnParent, (int)parent) == 0)
                {
                    *pResult = 0;
                }
            }
        }

        /// <summary>
        /// Finds the position of the set that the PKs table marks as RActivo in the list at
        /// RpksSetList. The method returns without changes when that set is not in the list.
        /// Otherwise it passes the set's RPKS list to gkr and the set itself to gof, calls fvq with
        /// the adjusted index and marks the dialog modified.
        /// </summary>
        internal static unsafe void DeleteActiveRpksSet(CTransversalesDlg* b)
        {
            _TRNRPKS* set = (_TRNRPKS*)ReadPtr(b, RpksSetList);
            int index = 0;
            if (set != null)
            {
                do
                {
                    TablePKs table = (TablePKs)HostedControl(b, PksTableSite);
                    if (set == table.RActivo)
                    {
                        break;
                    }
                    index++;
                    set = (_TRNRPKS*)ReadPtr(set, RpksSetNext);
                } while (set != null);
            }
            if (set == null)
            {
                return;
            }
            // When the active set is the last in the list, the index steps back one: with three
            // sets and the third active, 2 becomes 1, and with a single set 0 becomes -1.
            if (ReadPtr(set, RpksSetNext) == null)
            {
                index--;
            }
            TablePKs activeTable = (TablePKs)HostedControl(b, PksTableSite);
            // gkr is called first, while RActivo still names the set whose RPKS list it receives;
            // gof then gets the dialog's list head and that same set.
            gkr((CGeometria*)At(b, GeometryOffset), (_RPKS**)At(activeTable.RActivo, RpksSetList260));
            TablePKs removedTable = (TablePKs)HostedControl(b, PksTableSite);
            gof((CTrans*)At(b, TransOffset), (_TRNRPKS**)At(b, RpksSetList), removedTable.RActivo);
            fvq(b, 1, 1, index);
            WriteByte(b, ModifiedFlag, 1);
        }

        /// <summary>
        /// For each PK in list order, passes gks the active set's RPKS list, the previously
        /// returned node and the PK station minus the double at StationOrigin, with the two section
        /// parameters. For example, station 1250.0 with origin 1000.0 passes 250.0. gku is then
        /// called on the same list, the dialog is marked modified and the table is refilled from
        /// row 0.
        /// </summary>
        internal static unsafe void RegenerateRpksFromPks(CTransversalesDlg* b)
        {
            _PKTRANS* pk = (_PKTRANS*)ReadPtr(b, PkList);
            _RPKS* last = null;
            CGeometria* geometry = (CGeometria*)At(b, GeometryOffset);
            while (pk != null)
            {
                TablePKs table = (TablePKs)HostedControl(b, PksTableSite);
                last = gks(geometry, (_RPKS**)At(table.RActivo, RpksSetList260), last, false, ReadDouble(pk, 0) - ReadDouble(b, StationOrigin), false, 8, ReadDouble(b, SectionParamA), ReadDouble(b, SectionParamB));
                pk = (_PKTRANS*)ReadPtr(pk, PkNext);
            }
            TablePKs sortedTable = (TablePKs)HostedControl(b, PksTableSite);
            gku(geometry, (_RPKS**)At(sortedTable.RActivo, RpksSetList260), true);
            WriteByte(b, ModifiedFlag, 1);
            ((TablePKs)HostedControl(b, PksTableSite)).RellenarTabla(0);
        }

        /// <summary>
        /// Rebuilds the working configuration and PK lists, first passing both to gob. Without CCtr
        /// it copies every configuration whose byte 528 is set; if none is set and the config table
        /// has a current row, it copies the configuration at that row instead. With CCtr only that
        /// configuration is copied. Each PK is then copied together with its matching transversals
        /// and their performances.
        /// </summary>
        internal static unsafe void PrepareWorkingCopy(CTransversalesDlg* b, double incremento, _CONFIGTRANS* CCtr)
        {
            DataGridViewCell currentCell = ((TableConfig)HostedControl(b, ConfigTableSite)).dataGridView1.CurrentCell;
            int currentRow = currentCell == null ? -1 : currentCell.RowIndex;

            CTrans* trans = (CTrans*)At(b, TransOffset);
            _CONFIGTRANS** workConfigs = (_CONFIGTRANS**)At(b, WorkConfigList);
            _PKTRANS** workPks = (_PKTRANS**)At(b, WorkPkList);
            gob(trans, workConfigs);
            gob(trans, workPks);

            if (CCtr == null)
            {
                _CONFIGTRANS* lastConfig = null;
                for (_CONFIGTRANS* config = (_CONFIGTRANS*)ReadPtr(b, ConfigList); config != null; config = (_CONFIGTRANS*)ReadPtr(config, ConfigNext))
                {
                    if (ReadByte(config, 528) != 0)
                    {
                        lastConfig = CopyConfig(trans, workConfigs, lastConfig, config);
                    }
                }
                // The int at WorkConfigList is the head of the working list, so 0 means no
                // configuration was copied in the loop above.
                if (*(int*)workConfigs == 0 && currentRow != -1)
                {
                    void* head = ReadPtr(b, ConfigList);
                    if (head != null)
                    {
                        _CONFIGTRANS* current = (_CONFIGTRANS*)NodeAt(head, ConfigNext, currentRow);
                        if (current == null)
                        {
                            // A current row past the end of the configuration list makes the
                            // method return before any PK is copied.
                            return;
                        }
                        CopyConfig(trans, workConfigs, lastConfig, current);
                    }
                }
            }
            else
            {
                CopyConfig(trans, workConfigs, null, CCtr);
            }

            _PKTRANS* lastPk = null;
            for (_PKTRANS* pk = (_PKTRANS*)ReadPtr(b, PkList); pk != null; pk = (_PKTRANS*)ReadPtr(pk, PkNext))
            {
                lastPk = CopyPk(trans, workPks, lastPk, pk);
                _TRANS* lastTrans = null;
                // Transversals are added in working-configuration order, taking the first one
                // whose id matches each configuration. Configurations without a match are skipped,
                // and a PK with no match is still copied, just without transversals.
                for (_CONFIGTRANS* config = (_CONFIGTRANS*)*(int*)workConfigs; config != null; config = (_CONFIGTRANS*)ReadPtr(config, ConfigNext))
                {
                    _TRANS* source = (_TRANS*)ReadPtr(pk, PkTransList);
                    int configId = ReadInt(config, 0);
                    while (source != null && ReadInt(source, 0) != configId)
                    {
                        source = (_TRANS*)ReadPtr(source, TransNext);
                    }
                    if (source == null)
                    {
                        continue;
                    }
                    lastTrans = CopyTrans(trans, (_TRANS**)At(lastPk, PkTransList), lastTrans, source);
                    _PERF* lastPerf = null;
                    for (_PERF* perf = (_PERF*)ReadPtr(source, TransPerfList); perf != null; perf = (_PERF*)ReadPtr(perf, PerfNext))
                    {
                        // Each node returned by CopyPerf gets incremento added to its double at
                        // byte 48; for example, 2.5 with incremento 0.5 becomes 3.0.
                        lastPerf = CopyPerf(trans, (_PERF**)At(lastTrans, TransPerfList), lastPerf, perf);
                        *(double*)At(lastPerf, 48) += incremento;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the working lists from the PKs whose byte 8 is set, copying every configuration
        /// and, for each such PK, all of its transversals and performances. If gow returns 0 for
        /// the PK list, the PK at the current row of the transversal PK table is flagged for this
        /// pass. With no current row, or a row past the end, the method returns after gob without
        /// copying anything.
        /// </summary>
        internal static unsafe void PrepareSelectedPksCopy(CTransversalesDlg* b)
        {
            DataGridViewCell currentCell = ((TablePKsTransv)HostedControl(b, PkTransvTableSite)).dataGridView1.CurrentCell;
            int currentRow = currentCell == null ? -1 : currentCell.RowIndex;

            bool markedCurrent = false;
            CTrans* trans = (CTrans*)At(b, TransOffset);
            _CONFIGTRANS** workConfigs = (_CONFIGTRANS**)At(b, WorkConfigList);
            _PKTRANS** workPks = (_PKTRANS**)At(b, WorkPkList);
            gob(trans, workConfigs);
            gob(trans, workPks);

            if (gow(trans, (_PKTRANS*)ReadPtr(b, PkList)) == 0)
            {
                if (currentRow == -1)
                {
                    return;
                }
                _PKTRANS* current = (_PKTRANS*)NodeAt(ReadPtr(b, PkList), PkNext, currentRow);
                if (current == null)
                {
                    return;
                }
                WriteByte(current, 8, 1);
                markedCurrent = true;
            }

            _CONFIGTRANS* lastConfig = null;
            for (_CONFIGTRANS* config = (_CONFIGTRANS*)ReadPtr(b, ConfigList); config != null; config = (_CONFIGTRANS*)ReadPtr(config, ConfigNext))
            {
                lastConfig = CopyConfig(trans, workConfigs, lastConfig, config);
            }

            _PKTRANS* lastPk = null;
            for (_PKTRANS* pk = (_PKTRANS*)ReadPtr(b, PkList); pk != null; pk = (_PKTRANS*)ReadPtr(pk, PkNext))
            {
                if (ReadByte(pk, 8) == 0)
                {
                    continue;
                }
                // When the current row was flagged above, byte 8 is cleared on every PK copied in
                // this pass, including that row.
                if (markedCurrent)
                {
                    WriteByte(pk, 8, 0);
                }
                lastPk = CopyPk(trans, workPks, lastPk, pk);
                _TRANS* lastTrans = null;
                for (_TRANS* source = (_TRANS*)ReadPtr(pk, PkTransList); source != null; source = (_TRANS*)ReadPtr(source, TransNext))
                {
                    lastTrans = CopyTrans(trans, (_TRANS**)At(lastPk, PkTransList), lastTrans, source);
                    _PERF* lastPerf = null;
                    for (_PERF* perf = (_PERF*)ReadPtr(source, TransPerfList); perf != null; perf = (_PERF*)ReadPtr(perf, PerfNext))
                    {
                        lastPerf = CopyPerf(trans, (_PERF**)At(lastTrans, TransPerfList), lastPerf, perf);
                    }
                }
            }
        }

        /// <summary>
        /// Writes fixed default integers into the dialog's settings block between offsets 3640 and
        /// 3824. It only writes memory: no control and no ModifiedFlag is updated here.
        /// </summary>
        internal static unsafe void SetDefaultSettings(CTransversalesDlg* b)
        {
            WriteInt(b, 3780, 100);
            WriteInt(b, 3784, 65);
            WriteInt(b, 3800, 50);
            WriteInt(b, 3796, 50);
            WriteInt(b, 3792, 50);
            WriteInt(b, 3788, 50);
            WriteInt(b, 3824, 20);
            WriteInt(b, 3820, 20);
            WriteInt(b, 3816, 20);
            WriteInt(b, 3812, 20);
            WriteInt(b, 3808, 20);
            WriteInt(b, 3804, 20);
            WriteInt(b, 3640, 100);
            WriteInt(b, 3644, 100);
            WriteInt(b, 3648, 110);
            WriteInt(b, 3652, 110);
            WriteInt(b, 3656, 35);
            WriteInt(b, 3660, 175);
            WriteInt(b, 3664, 40);
            WriteInt(b, 3668, 175);
            WriteInt(b, 3672, 40);
            WriteInt(b, 3676, 190);
            WriteInt(b, 3680, 50);
            WriteInt(b, 3684, 150);
            WriteInt(b, 3688, 235);
            WriteInt(b, 3692, 170);
            WriteInt(b, 3696, 55);
            WriteInt(b, 3700, 190);
            WriteInt(b, 3704, 50);
            WriteInt(b, 3708, 150);
            WriteInt(b, 3712, 150);
            WriteInt(b, 3716, 130);
            WriteInt(b, 3720, 240);
            WriteInt(b, 3724, 50);
            WriteInt(b, 3728, 125);
            WriteInt(b, 3732, 125);
            WriteInt(b, 3736, 125);
            WriteInt(b, 3740, 135);
            WriteInt(b, 3744, 250);
            WriteInt(b, 3748, 126);
            WriteInt(b, 3752, 70);
            WriteInt(b, 3756, 70);
            WriteInt(b, 3760, 70);
            WriteInt(b, 3764, 120);
            WriteInt(b, 3768, 120);
            WriteInt(b, 3772, 120);
            WriteInt(b, 3776, 120);
        }

        /// <summary>
        /// Ignored while loading or filling volumes. Otherwise it stores combo 14006's current
        /// selection and marks the dialog modified only when the selection differs from the stored
        /// one, so choosing the same entry again changes nothing. No selection gives -1 (CB_ERR),
        /// which is stored like any index.
        /// </summary>
        internal static unsafe void OnComboSelectionChanged(CTransversalesDlg* b)
        {
            if (ReadByte(b, LoadingFlag) == 0 && ReadByte(b, FillingVolumesFlag) == 0)
            {
                int selection = SendMessageW(DialogItemHandle(b, 14006), CbGetCurSel, 0u, 0);
                if (selection != ReadInt(b, ComboSelection))
                {
                    WriteInt(b, ComboSelection, selection);
                    WriteByte(b, ModifiedFlag, 1);
                }
            }
        }

        /// <summary>
        /// Each of the four option items calls its own handler. *pResult is set to 0 only when an
        /// item is selected; otherwise it keeps the caller's value.
        /// </summary>
        internal static unsafe void OnOptionsTreeSelChanged(CTransversalesDlg* b, tagNMHDR* pNMHDR, int* pResult)
        {
            _TREEITEM* selected = (_TREEITEM*)SendMessageW(ReadInt(b, OptionsTreeHandle), TvmGetNextItem, TvgnCaret, 0);
            if (selected != null)
            {
                if (selected == ReadPtr(b, OptionItem0))
                {
                    fyn(b);
                }
                if (selected == ReadPtr(b, OptionItem1))
                {
                    fyo(b);
                }
                if (selected == ReadPtr(b, OptionItem2))
                {
                    fyp(b);
                }
                if (selected == ReadPtr(b, OptionItem3))
                {
                    fyq(b);
                }
                *pResult = 0;
            }
        }

        /// <summary>
        /// Passes the command straight on to fzc.
        /// </summary>
        internal static unsafe void OnForwardedCommand(CTransversalesDlg* b)
        {
            fzc(b);
        }

        /// <summary>
        /// Unless loading, this marks the dialog modified, zeroes the ints at 436 and 308, passes
        /// the object at MdtOffset to grz, and has the draw area erased and repainted. It empties
        /// the mode text by writing a terminator into its first byte and shows that text in 15205.
        /// It then sets ModeFlag to 1, so 15202 and 15197 end up enabled and 15205 and 15199
        /// disabled.
        /// </summary>
        internal static unsafe void OnFirstModeSelected(CTransversalesDlg* b)
        {
            if (ReadByte(b, LoadingFlag) == 0)
            {
                WriteByte(b, ModifiedFlag, 1);
                WriteInt(b, 436, 0);
                WriteInt(b, 308, 0);
                grz((CMDTVar*)At(b, MdtOffset));
                InvalidateRect(ReadInt(b, DrawAreaHandle), 0, 1);
                sbyte* text = (sbyte*)At(b, ModeText);
                *text = 0;
                Mfc.SetWindowTextW(Mfc.GetDlgItem((CWnd*)b, 15205), chartowide(text));
                WriteByte(b, ModeFlag, 1);
                Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)b, 15202), 1);
                Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)b, 15205), ReadByte(b, ModeFlag) == 0 ? 1 : 0);
                Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)b, 15197), ReadByte(b, ModeFlag));
                Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)b, 15199), ReadByte(b, ModeFlag) == 0 ? 1 : 0);
            }
        }

        /// <summary>
        /// Mirror of OnFirstModeSelected: it clears the text of 15202 instead and sets ModeFlag to
        /// 0. The enable states flip, so 15202 and 15197 are disabled and 15205 and 15199 enabled.
        /// </summary>
        internal static unsafe void OnSecondModeSelected(CTransversalesDlg* b)
        {
            if (ReadByte(b, LoadingFlag) == 0)
            {
                WriteByte(b, ModifiedFlag, 1);
                WriteInt(b, 436, 0);
                WriteInt(b, 308, 0);
                grz((CMDTVar*)At(b, MdtOffset));
                InvalidateRect(ReadInt(b, DrawAreaHandle), 0, 1);
                sbyte* text = (sbyte*)At(b, ModeText);
                *text = 0;
                Mfc.SetWindowTextW(Mfc.GetDlgItem((CWnd*)b, 15202), chartowide(text));
                WriteByte(b, ModeFlag, 0);
                Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)b, 15202), 0);
                Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)b, 15205), ReadByte(b, ModeFlag) == 0 ? 1 : 0);
                Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)b, 15197), ReadByte(b, ModeFlag));
                Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)b, 15199), ReadByte(b, ModeFlag) == 0 ? 1 : 0);
            }
        }

        /// <summary>
        /// While loading, any selection change is allowed. Otherwise offset 60 is itemNew.hItem of
        /// a 32-bit NMTREEVIEW, and fzo decides: a false result sets *pResult to 1, which cancels
        /// the change.
        /// </summary>
        internal static unsafe void OnTreeSelChanging(CTransversalesDlg* b, tagNMHDR* pNMHDR, int* pResult)
        {
            if (ReadByte(b, LoadingFlag) != 0)
            {
                *pResult = 0;
            }
            else
            {
                _TREEITEM* newItem = (_TREEITEM*)ReadPtr(pNMHDR, 60);
                *pResult = fzo(b, newItem) ? 0 : 1;
            }
        }

        /// <summary>
        /// Ignored while volumes are being filled or when no subvolume resolves. Otherwise it
        /// passes the volume and subvolume to fzn, focuses edit 15232, selects all of its text with
        /// EM_SETSEL 0, -1 and scrolls the caret into view.
        /// </summary>
        internal static unsafe void OnSubvolumeSelected(CTransversalesDlg* b)
        {
            if (ReadByte(b, FillingVolumesFlag) != 0)
            {
                return;
            }
            _VOL* volume;
            _SUBVOL* subvolume = FindSelectedSubvolume(b, out volume);
            if (subvolume == null)
            {
                return;
            }
            fzn(b, volume, subvolume);
            Mfc.SetFocus(Mfc.GetDlgItem((CWnd*)b, 15232));
            CEdit* edit = (CEdit*)Mfc.GetDlgItem((CWnd*)b, 15232);
            SendMessageW(ReadInt(edit, WindowHandleOffset), EmSetSel, 0u, -1);
            SendMessageW(ReadInt(edit, WindowHandleOffset), EmScrollCaret, 0u, 0);
        }

        /// <summary>
        /// Stores the id (the int at byte 0) of the configuration at combo 15337's selected
        /// position into the subvolume's int at byte 40. A selection of -1, or one past the list
        /// end, gives null and leaves the subvolume unchanged.
        /// </summary>
        internal static unsafe void OnSubvolumeConfigChanged(CTransversalesDlg* b)
        {
            if (ReadByte(b, FillingVolumesFlag) != 0)
            {
                return;
            }
            _VOL* volume;
            _SUBVOL* subvolume = FindSelectedSubvolume(b, out volume);
            if (subvolume == null)
            {
                return;
            }
            int selection = SendMessageW(DialogItemHandle(b, 15337), CbGetCurSel, 0u, 0);
            _CONFIGTRANS* config = (_CONFIGTRANS*)NodeAt(ReadPtr(b, ConfigList), ConfigNext, selection);
            if (config != null)
            {
                WriteInt(subvolume, 40, ReadInt(config, 0));
                WriteByte(b, ModifiedFlag, 1);
            }
        }

        /// <summary>
        /// Reads check box 15260 as 0 or 1, with any nonzero state, including indeterminate,
        /// counting as 1. The value is stored at byte 44 of the subvolume, and the six dependent
        /// controls are enabled or disabled to match before the dialog is marked modified.
        /// </summary>
        internal static unsafe void OnSubvolumeEnabledChanged(CTransversalesDlg* b)
        {
            if (ReadByte(b, FillingVolumesFlag) != 0)
            {
                return;
            }
            _VOL* volume;
            _SUBVOL* subvolume = FindSelectedSubvolume(b, out volume);
            if (subvolume == null)
            {
                return;
            }
            byte enabled = SendMessageW(DialogItemHandle(b, 15260), BmGetCheck, 0u, 0) == 0 ? (byte)0 : (byte)1;
            WriteByte(subvolume, 44, enabled);
            Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)b, 15235), enabled);
            Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)b, 15337), ReadByte(subvolume, 44));
            Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)b, 15237), ReadByte(subvolume, 44));
            Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)b, 15238), ReadByte(subvolume, 44));
            Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)b, 15257), ReadByte(subvolume, 44));
            Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)b, 15258), ReadByte(subvolume, 44));
            WriteByte(b, ModifiedFlag, 1);
        }

        /// <summary>
        /// Sets byte 81 of the subvolume to 1, disables controls 15338, 15261 and 15263, and marks
        /// the dialog modified; this handler never sets the byte back to 0.
        /// </summary>
        internal static unsafe void OnSubvolumeLocked(CTransversalesDlg* b)
        {
            if (ReadByte(b, FillingVolumesFlag) != 0)
            {
                return;
            }
            _VOL* volume;
            _SUBVOL* subvolume = FindSelectedSubvolume(b, out volume);
            if (subvolume == null)
            {
                return;
            }
            WriteByte(subvolume, 81, 1);
            Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)b, 15338), 0);
            Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)b, 15261), 0);
            Mfc.EnableWindow(Mfc.GetDlgItem((CWnd*)b, 15263), 0);
            WriteByte(b, ModifiedFlag, 1);
        }
    }
