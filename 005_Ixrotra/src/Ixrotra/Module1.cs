/*
 * Static handlers in a partial unsafe class that receive raw pointers to native MFC dialogs and
 * act on them, often through a WinForms grid hosted in a dialog control and reached via
 * pControlSite->Control. The CEditorDlg handlers set the grid's sizes, invert point selection
 * flags, dispatch numbered commands and move the current cell. The CIniDlg handlers bind controls,
 * flip settings and set menu item flags. The CLongitudinalDlg handlers keep the dataGridView1 rows
 * in step with the linked _PERFILES records in dlg->pLongitudinal for the slot in clickBoton5, and
 * repaint the oC window after each change. State lives in the dialog structures and in
 * module-level values such as ConservarFocus and QueIdioma.
 */
using System;

using System.Runtime.InteropServices;		//for unmanaged
using System.Windows.Forms;

using System.Runtime.CompilerServices;
using System.Data.Odbc;
using Microsoft.VisualC.MFC;
using Ixrotra;
using Transversales;

    unsafe partial class Module1
    {
        #region TableDefecto
        /// <summary>
        /// Writes fixed sizes into the dialog fields and then copies them from those fields into
        /// dataGridView3. The row header gets 70, the column headers and row template get 20, and
        /// the six columns get 70, 70, 120, 120, 120 and 300. The grid is looked up again from
        /// editor.pControlSite before every assignment, and nothing is kept between steps.
        /// </summary>
        static public void lry(CEditorDlg* dlg)
        {
            Ixrotra.TableEditor1 tb = null;
            Microsoft.VisualC.MFC.CWinFormsControlSite* siteTable;

            dlg->m_espesorTextoX = 70;
            dlg->m_alturaTexto = 20;
            dlg->m_longitudCOlumnas[0] = 70;
            dlg->m_longitudCOlumnas[1] = 70;
            dlg->m_longitudCOlumnas[2] = 120;
            dlg->m_longitudCOlumnas[3] = 120;
            dlg->m_longitudCOlumnas[4] = 120;
            dlg->m_longitudCOlumnas[5] = 300;

            siteTable = dlg->editor.pControlSite;
            tb = null;
            if (siteTable != null)
            {
                tb = (Ixrotra.TableEditor1)siteTable->Control;
            }
            // Row header width comes from m_espesorTextoX, so with the values above it becomes 70.
            tb.dataGridView3.RowHeadersWidth = dlg->m_espesorTextoX;

            siteTable = dlg->editor.pControlSite;
            tb = null;
            if (siteTable != null)
            {
                tb = (Ixrotra.TableEditor1)siteTable->Control;
            }
            // Column header height and row template height (below) both use m_alturaTexto, so
            // headers and rows share one height, here 20.
            tb.dataGridView3.ColumnHeadersHeight = dlg->m_alturaTexto;

            siteTable = dlg->editor.pControlSite;
            tb = null;
            if (siteTable != null)
            {
                tb = (Ixrotra.TableEditor1)siteTable->Control;
            }
            // RowTemplate height applies to rows the grid creates after this point. Rows that
            // already exist keep their height.
            tb.dataGridView3.RowTemplate.Height = dlg->m_alturaTexto;

            // Indices 0 to 5 are used, so the grid needs at least six columns. Otherwise
            // Columns[dn] throws.
            for (int dn = 0; dn < 6; dn++)
            {
                siteTable = dlg->editor.pControlSite;
                tb = null;
                if (siteTable != null)
                {
                    tb = (Ixrotra.TableEditor1)siteTable->Control;
                }
                tb.dataGridView3.Columns[dn].Width = dlg->m_longitudCOlumnas[dn];
            }
            siteTable = dlg->editor.pControlSite;
            tb = null;
            if (siteTable != null)
            {
                tb = (Ixrotra.TableEditor1)siteTable->Control;
            }
            // Repaints the grid so the new sizes show at once.
            tb.Invalidate();
        }
        #endregion
        #region CCalcularPuntosAPartirDeCodigosDlg1
        /// <summary>
        /// Runs the MFC dialog destructor on the native object, addressed as its CDialog base.
        /// </summary>
        static public void lsc(CCalcularPuntosAPartirDeCodigosDlg* dlg)
        {
            Mfc.CDialog_Destruct((CDialog*)dlg);
        }
        #endregion
        #region CIntercambiarColumnasDlg1
        /// <summary>
        /// Runs the MFC dialog destructor on the native object, addressed as its CDialog base, the
        /// same way as lsc.
        /// </summary>
        static public void lse(CIntercambiarColumnasDlg* dlg)
        {
            Mfc.CDialog_Destruct((CDialog*)dlg);
        }
        #endregion
        #region CEditorDlg1
        /// <summary>
        /// Inverts the sel flag of every point in dlg-&gt;PuntosProp, then calls lpb with the grid
        /// row that was current before the change. It then sets hagoScrollEnX, gives focus to the
        /// editor control and sends message 40 to the dialog with the handle of item 10380.
        /// </summary>
        static public void lsm(CEditorDlg* dlg)
        {
            _PUNTOPROP* pProp;
            Ixrotra.TableEditor1 tb = null;

            int ic;
            // The row is read from CurrentCell only when nzx reports a nonzero value for the point
            // list. Otherwise -1 is passed on to lpb.
            if (nzx(&dlg->PuntosProp) != 0)
            {
                tb = (Ixrotra.TableEditor1)dlg->editor.pControlSite->Control;
                ic = tb.dataGridView3.CurrentCell.RowIndex;
            }
            else
            {
                ic = -1;
            }

            pProp = dlg->PuntosProp.primera;

            // Walks the list from primera along segunda. A flag of 0 becomes 1 and any other value
            // becomes 0, so flags 1, 0, 0 turn into 0, 1, 1.
            while (pProp != null)
            {
                if (pProp->sel == 0)
                {
                    pProp->sel = 1;

                }
                else
                {
                    pProp->sel = 0;

                }
                pProp = pProp->segunda;
            }

            // lpb runs only after every flag has been flipped, so it sees the new selection.
            lpb(dlg, ic);

            dlg->hagoScrollEnX = (byte)1;

            Mfc.SetFocus((CWnd*)&dlg->editor);

            uint itemFoco;
            // The control's window handle is narrowed to uint so it can travel as wParam, with
            // lParam 1.
            itemFoco = (uint)dlg->GetDlgItem(10380)->m_hWnd;

            Module1.SendMessageW(dlg->m_hWnd, 40, itemFoco, 1);
        }
        #endregion
        #region CEditorDlg2
        /// <summary>
        /// Maps wParam 0 to 11 onto one handler each, in the order shown. Any other value does
        /// nothing. lParam is ignored and the result is 0 in every case.
        /// </summary>
        static public int lso(CEditorDlg* dlg, uint wParam, int lParam)
        {
            switch (wParam)
            {
                case 0:
                    {
                        loy(dlg);
                    }
                    break;
                case 1:
                    {
                        loz(dlg);
                    }
                    break;
                case 2:
                    {
                        lpa(dlg);
                    }
                    break;
                case 3:
                    {
                        lqk(dlg);
                    }
                    break;
                case 4:
                    {
                        lpe(dlg);
                    }
                    break;
                case 5:
                    {
                        lpd(dlg);
                    }
                    break;
                case 6:
                    {
                        lpf(dlg);
                    }
                    break;
                case 7:
                    {
                        lpc(dlg);
                    }
                    break;
                case 8:
                    {
                        lqi(dlg);
                    }
                    break;
                case 9:
                    {
                        lqf(dlg);
                    }
                    break;
                case 10:
                    {
                        lsq(dlg);
                    }
                    break;
                case 11:
                    {
                        lsr(dlg);
                    }
                    break;
            }
            return 0;
        }
        #endregion
        #region CEditorDlg3
        /// <summary>
        /// Before default processing, puts the grid's current cell back on the row of the item
        /// being edited. This happens only when editando is 0 or more, pp is set, pp-&gt;iPtoSel is
        /// nonzero and Actual is non-null. Mfc.Default runs whether or not the cell moved.
        /// </summary>
        static public void lsp(CEditorDlg* dlg, uint nState, CWnd* pWndOther, int bMinimized)
        {
            TableEditor1 tb = null;

            tb = (Ixrotra.TableEditor1)dlg->editor.pControlSite->Control;
            if (tb.editando >= 0)
            {
                tb = (Ixrotra.TableEditor1)dlg->editor.pControlSite->Control;
                if (tb.pp != null)
                {
                    tb = (Ixrotra.TableEditor1)dlg->editor.pControlSite->Control;
                    if (tb.pp->iPtoSel != 0)
                    {
                        tb = (Ixrotra.TableEditor1)dlg->editor.pControlSite->Control;
                        if (tb.Actual != null)
                        {
                            int columna;
                            // The column is chosen by editando. A value of 0 selects column 1 and
                            // any positive value selects column 0. For example, editando 2 gives
                            // Rows[Numero].Cells[0].
                            if (tb.editando == 0)
                            {
                                columna = 1;
                            }
                            else
                            {
                                columna = 0;
                            }
                            TableEditor1 tb2 = null;
                            tb2 = (Ixrotra.TableEditor1)dlg->editor.pControlSite->Control;
                            tb2.dataGridView3.CurrentCell = tb2.dataGridView3.Rows[tb.Numero].Cells[columna];
                        }
                    }
                }
            }

            Mfc.Default((CWnd*)dlg);
        }
        #endregion
        #region TableEditor2
        /// <summary>
        /// Data-exchange hook for the hosted table control. It acts only when the control has no
        /// window handle and GetControlUnknown returns null. In that case it calls lte with the
        /// dialog window from pDX, and a zero result raises the MFC not-supported exception. A
        /// control that already has a handle or a control interface is left untouched.
        /// </summary>
        static public void ltb(CDataExchange* pDX, int nIDC, Microsoft.VisualC.MFC.qh* control)
        {
            if (control->m_hWnd == null)
            {
                if (Mfc.GetControlUnknown((CWnd*)control) == null)
                {
                    if (lte(control, 0, nIDC, pDX->m_pDlgWnd) == 0)
                    {
                        AfxThrowNotSupportedException();
                    }
                }
            }
        }
        #endregion
        #region qh1
        /// <summary>
        /// Returns the hosted control as TableEditor1, or null when the control has no site. The
        /// cast throws if the hosted control is of another type.
        /// </summary>
        static public Ixrotra.TableEditor1 ltd(Microsoft.VisualC.MFC.qh* control)
        {
            Ixrotra.TableEditor1 tbl = null;
            Microsoft.VisualC.MFC.CWinFormsControlSite* csite = (control->pControlSite);

            tbl = null;
            if (csite != null)
            {
                tbl = (Ixrotra.TableEditor1)csite->Control;
            }

            return (tbl);
        }

        /// <summary>
        /// Does the same lookup as ltd but returns the WinForms window handle as a native HWND.
        /// Reading Handle makes WinForms create the window if it does not exist yet.
        /// </summary>
        static public HWND__* ltf(Microsoft.VisualC.MFC.qh* control)
        {
            Ixrotra.TableEditor1 tbl = null;
            Microsoft.VisualC.MFC.CWinFormsControlSite* csite = (control->pControlSite);

            tbl = null;
            if (csite != null)
            {
                tbl = (Ixrotra.TableEditor1)csite->Control;
            }
            IntPtr p = tbl.Handle;
            return (HWND__*)p;
        }

        #endregion
        #region tf
        /// <summary>
        /// Passes only exe-&gt;Defect1 to jwz. No other field of the structure is read.
        /// </summary>
        static public void ltt(_EXETRANSVERSALES* exe)
        {
            jwz(exe->Defect1);
        }
        #endregion
        #region _EXEPLANTA
        /// <summary>
        /// Passes only exe-&gt;Defect0 to imv.
        /// </summary>
        static public void ltu(_EXEPLANTA* exe)
        {
            imv(exe->Defect0);
        }
        #endregion
        #region _EXEEDITOR
        /// <summary>
        /// Passes only exe-&gt;Defect1 to ola.
        /// </summary>
        static public void lty(_EXEEDITOR* exe)
        {
            ola(exe->Defect1);
        }
        #endregion
        #region TableEditor3
        /// <summary>
        /// Binds the CIniDlg members to their resource IDs. The editor is passed as is, and the
        /// buttons, the progress control and cHlH are passed through a CWnd* cast.
        /// </summary>
        static public void lua(CIniDlg* dlg, CDataExchange* pDX)
        {
            DDX_Control(pDX, 8675, &dlg->editor);
            DDX_Control(pDX, 10385, (CWnd*)&dlg->boton2);
            DDX_Control(pDX, 10384, (CWnd*)&dlg->boton1);
            DDX_Control(pDX, 8372, &dlg->progreso);
            DDX_Control(pDX, 8582, (CWnd*)&dlg->cHlH);
        }
        #endregion
        #region TableEditor4
        /// <summary>
        /// Ignores the dialog and returns the message map from luc.
        /// </summary>
        static public AFX_MSGMAP* lub(CIniDlg* dlg)
        {
            return luc();
        }
        #endregion
        #region TableEditor5
        /// <summary>
        /// Result depends only on the module-level ConservarFocus: 1 when it is nonzero, 0
        /// otherwise. Both arguments are ignored. lyw follows the same rule.
        /// </summary>
        static public int lue(CIniDlg* dlg, uint paso, int vengo)
        {
            if (ConservarFocus != 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        #endregion
        #region TableEditor6
        /// <summary>
        /// Runs default handling first. Then, when automatic saving is on, calls lup only on the
        /// first activation (nState 1 or 2, not minimized) after a reset, using entrando as a
        /// latch. Two activations in a row call lup once. A deactivation or a minimized activation
        /// clears entrando, so the next activation calls lup again. When automatic saving is off,
        /// entrando is not touched.
        /// </summary>
        static public void lun(CIniDlg* dlg, uint nState, CWnd* pWndOther, int bMinimized)
        {
            Mfc.Default((CWnd*)dlg);

            if (dlg->guardarAutomaticamente != 0)
            {
                if ((nState == 1) || (nState == 2))
                {
                    if (bMinimized == 0)
                    {
                        if (dlg->entrando == 0)
                        {
                            lup(dlg);
                        }
                        dlg->entrando = 1;
                    }
                    else
                    {
                        dlg->entrando = 0;
                    }
                }
                else
                {
                    dlg->entrando = 0;
                }
            }
        }
        #endregion
        #region TableEditor7
        /// <summary>
        /// Sets menu item flags after default processing, and only for popups 1 and 4. In popup 1,
        /// items 9680, 9682 and 9920 each get flag 8 or 0 from one dialog setting. In popup 4,
        /// exactly one of 10070 and 10071 gets flag 8: 10070 when QueIdioma is 0, and 10071 for any
        /// other value.
        /// </summary>
        static public void luo(CIniDlg* dlg, CMenu* pPopupMenu, uint nIndex, int bSysMenu)
        {
            Mfc.Default((CWnd*)dlg);
            if (nIndex == 1)
            {
                uint nFlags;
                if (dlg->guardarAutomaticamente != 0)
                {
                    nFlags = (uint)8;
                }
                else
                {
                    nFlags = 0;
                }

                CheckMenuItem(pPopupMenu->m_hMenu, 9680u, nFlags);

                if (dlg->verControlDeCalidad != 0)
                {
                    nFlags = (uint)8;
                }
                else
                {
                    nFlags = 0;
                }

                CheckMenuItem(pPopupMenu->m_hMenu, 9682u, nFlags);

                if (dlg->verBloqueeDeSeguridad != 0)
                {
                    nFlags = (uint)8;
                }
                else
                {
                    nFlags = 0;
                }

                CheckMenuItem(pPopupMenu->m_hMenu, 9920u, nFlags);
            }
            if (nIndex == 4)
            {
                uint nFlags;
                if (QueIdioma == 0)
                {
                    nFlags = (uint)8;
                }
                else
                {
                    nFlags = 0;
                }

                CheckMenuItem(pPopupMenu->m_hMenu, 10070, nFlags);

                if (QueIdioma != 0)
                {
                    nFlags = (uint)8;
                }
                else
                {
                    nFlags = 0;
                }

                CheckMenuItem(pPopupMenu->m_hMenu, 10071, nFlags);
            }
        }
        #endregion
        #region csI1
        /// <summary>
        /// Flips guardarAutomaticamente, which lun and luo read. A value of 0 becomes 1 and any
        /// other value becomes 0.
        /// </summary>
        static public void luq(CIniDlg* dlg)
        {
            if (dlg->guardarAutomaticamente == 0)
            {
                dlg->guardarAutomaticamente = 1;
            }
            else
            {
                dlg->guardarAutomaticamente = 0;
            }
        }
        #endregion
        #region csI2
        /// <summary>
        /// Flips verControlDeCalidad, which luo reads in popup 1. A value of 0 becomes 1 and any
        /// other value becomes 0.
        /// </summary>
        static public void luu(CIniDlg* dlg)
        {
            if (dlg->verControlDeCalidad == 0)
            {
                dlg->verControlDeCalidad = 1;
            }
            else
            {
                dlg->verControlDeCalidad = 0;
            }
        }
        #endregion
        #region ki1
        /// <summary>
        /// Calls lvr and then writes 0 to the notification result.
        /// </summary>
        static public void lvk(CIniDlg* dlg, tagNMHDR* pNMHDR, int* pResult)
        {
            lvr(dlg);
            *pResult = 0;
        }

        #endregion
        #region ki2
        /// <summary>
        /// Sends message 4362 with wParam 9 to cHlH and continues only when the reply is nonzero.
        /// The same message is then sent again to get the item value. That value goes into message
        /// 4417, and the reply is wrapped with Mfc.FromHandle, whose result is not kept.
        /// </summary>
        static public void lvq(CIniDlg* dlg)
        {
            if (Module1.SendMessageW(dlg->cHlH.m_hWnd, 4362, 9, 0) != 0)
            {
                int item = Module1.SendMessageW(dlg->cHlH.m_hWnd, 4362, 9, 0);
                Mfc.FromHandle((HWND__*)Module1.SendMessageW(dlg->cHlH.m_hWnd, 4417, 0, item));
            }
        }
        #endregion
        #region ki3
        /// <summary>
        /// Runs the MFC window destructor on the object, addressed as a CWnd.
        /// </summary>
        static public void lvt(Microsoft.VisualC.MFC.rg* dlg)
        {
            Mfc.CWnd_Destruct((CWnd*)dlg);
        }
        #endregion
        #region ki4
        /// <summary>
        /// Ends the process in dlg-&gt;pI.hProcess with exit code 0 before closing the dialog. It
        /// then runs OnClose and finally lvd, in that order.
        /// </summary>
        static public void lvu(CIniDlg* dlg)
        {
            TerminateProcess(dlg->pI.hProcess, 0);
            OnClose((CWnd*)dlg);
            lvd(dlg);
        }
        #endregion
        #region ki5
        static public void lxj(CIniDlg* dlg)
        {

        }
        #endregion
        #region ki6
        static public void lxo(CIniDlg* dlg)
        {

        }
        #endregion
        #region ki7
        static public void lxp(CIniDlg* dlg)
        {

        }
        #endregion
        #region ki8
        static public void lxq(CIniDlg* dlg)
        {

        }
        #endregion
        #region cUn1
        /// <summary>
        /// Runs the MFC dialog destructor on the CUnirDlg, addressed as its CDialog base.
        /// </summary>
        static public void lyc(CUnirDlg* dlg)
        {
            Mfc.CDialog_Destruct((CDialog*)dlg);
        }
        #endregion
        #region ki9
        /// <summary>
        /// Hands wParam and lParam to default processing and returns its result unchanged.
        /// </summary>
        static public int lyj(CIniDlg* dlg, uint wParam, int lParam)
        {
            return Default((CWnd*)dlg, wParam, lParam);
        }
        #endregion
        #region rxObject1
        static public void lyo(AcRxObject* obj)
        {
        }
        #endregion
        #region qy1
        /// <summary>
        /// Runs the MFC window destructor on the object, addressed as a CWnd.
        /// </summary>
        static public void lyr(Microsoft.VisualC.MFC.ry* dlg)
        {
            Mfc.CWnd_Destruct((CWnd*)dlg);
        }
        #endregion
        #region cL1
        /// <summary>
        /// Binds the CLongitudinalDlg controls. IDs 8874 to 8878 go to editor and boton0 to boton3,
        /// which are the five IDs lzj updates. boton5 takes 8879 and boton4 takes 8880. bEditor at
        /// 10381 is bound through mcz rather than DDX_Control.
        /// </summary>
        static public void lyt(CLongitudinalDlg* dlg, CDataExchange* pDX)
        {
            DDX_Control(pDX, 8880, (CWnd*)&dlg->boton4);
            DDX_Control(pDX, 8878, (CWnd*)&dlg->boton3);
            DDX_Control(pDX, 8877, (CWnd*)&dlg->boton2);
            DDX_Control(pDX, 8876, (CWnd*)&dlg->boton1);
            DDX_Control(pDX, 8875, (CWnd*)&dlg->boton0);
            DDX_Control(pDX, 8874, (CWnd*)&dlg->editor);
            DDX_Control(pDX, 8879, (CWnd*)&dlg->boton5);
            DDX_Control(pDX, 10392, (CWnd*)&dlg->oC);
            DDX_Control(pDX, 8372, (CWnd*)&dlg->progreso);
            Module1.mcz(pDX, 10381, &dlg->bEditor);
        }
        #endregion
        #region cL2
        /// <summary>
        /// Ignores the dialog and returns the message map from lyv.
        /// </summary>
        static public AFX_MSGMAP* lyu(CLongitudinalDlg* dlg)
        {
            return lyv();
        }
        #endregion
        #region cL3
        /// <summary>
        /// Returns 1 when ConservarFocus is nonzero and 0 otherwise, the same as lue.
        /// </summary>
        static public int lyw(CLongitudinalDlg* dlg, uint paso, int vengo)
        {
            if (ConservarFocus != 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        #endregion
        #region cL4
        static public void lyz(CLongitudinalDlg* dlg)
        {
        }
        #endregion
        #region cL5
        /// <summary>
        /// Reads the active index from progreso with message 4875. When it is not -1 and is at most
        /// 5, it sends message 241 to each of controls 8874 to 8878 with its mostrar entry. Each
        /// index owns five consecutive entries. For example, index 2 reads mostrar[10] to
        /// mostrar[14]. Index 5 reads up to mostrar[29], so mostrar needs at least 30 entries.
        /// </summary>
        static public void lzj(CLongitudinalDlg* dlg)
        {
            int PerfilActivo;
            PerfilActivo = Module1.SendMessageW(dlg->progreso.m_hWnd, 4875, 0, 0);
            if ((PerfilActivo != -1) && (PerfilActivo <= 5))
            {
                int dn;
                byte item;
                for (dn = 0; dn < 5; dn++)
                {
                    // Slot dn always goes to control 8874 + dn, so slot 0 sets 8874 and slot 4
                    // sets 8878.
                    switch (dn)
                    {
                        case 0:
                            {
                                item = dlg->mostrar[PerfilActivo * 5 + dn];
                                Module1.SendMessageW(dlg->GetDlgItem(8874)->m_hWnd, 241, (uint)item, 0);
                            }
                            break;
                        case 1:
                            {
                                item = dlg->mostrar[PerfilActivo * 5 + dn];
                                Module1.SendMessageW(dlg->GetDlgItem(8875)->m_hWnd, 241, (uint)item, 0);
                            }
                            break;
                        case 2:
                            {
                                item = dlg->mostrar[PerfilActivo * 5 + dn];
                                Module1.SendMessageW(dlg->GetDlgItem(8876)->m_hWnd, 241, (uint)item, 0);
                            }
                            break;
                        case 3:
                            {
                                item = dlg->mostrar[PerfilActivo * 5 + dn];
                                Module1.SendMessageW(dlg->GetDlgItem(8877)->m_hWnd, 241, (uint)item, 0);
                            }
                            break;
                        case 4:
                            {
                                item = dlg->mostrar[PerfilActivo * 5 + dn];
                                Module1.SendMessageW(dlg->GetDlgItem(8878)->m_hWnd, 241, (uint)item, 0);
                            }
                            break;
                    }
                }
            }
        }
        #endregion
        #region cL6
        /// <summary>
        /// Calls maq(dlg, 0, 0) when hagoScrollEnX is set. It calls lzi only when Actualizar is set
        /// and clickBoton5 is below 5. The result is always 0.
        /// </summary>
        static public void lzl(CLongitudinalDlg* dlg, tagNMHDR* pNMHDR, int* pResult)
        {
            if (dlg->hagoScrollEnX != 0)
            {
                maq(dlg, 0, 0);
            }
            if ((dlg->Actualizar != 0) && (dlg->clickBoton5 < 5))
            {
                lzi(dlg);
            }
            *pResult = 0;
        }
        #endregion
        #region cL7
        /// <summary>
        /// Switches the dialog to the index the progress control now reports. It resets indexM to 0
        /// and stores the index in letraPerfilSelec and clickBoton5. It then sets the grid's
        /// editing rules from that index.
        /// </summary>
        static public void lzm(CLongitudinalDlg* dlg, tagNMHDR* pNMHDR, int* pResult)
        {
            short perfilActivo;
            Transversales.TableLongitudinal tb = null;

            perfilActivo = (short)Module1.SendMessageW(dlg->progreso.m_hWnd, 4875, 0, 0);

            dlg->indexM = 0;
            dlg->letraPerfilSelec = perfilActivo;

            if (perfilActivo != 6)
            {
                // Leaving index 6 goes through lzd, as entering 6 does below. A switch among 0 to
                // 5 only repaints oC.
                if (dlg->clickBoton5 == 6)
                {
                    dlg->clickBoton5 = perfilActivo;
                    lzd(dlg);
                }
                else
                {
                    dlg->clickBoton5 = perfilActivo;
                    InvalidateRect(dlg->oC.m_hWnd, 0, 0);
                }
                tb = (Transversales.TableLongitudinal)dlg->bEditor.pControlSite->Control;
                // Current cell moves to row 0, column 0 only when the grid has rows. This avoids
                // indexing Rows[0] on an empty grid.
                if (tb.dataGridView1.RowCount > 0)
                {
                    tb = (Transversales.TableLongitudinal)dlg->bEditor.pControlSite->Control;
                    Transversales.TableLongitudinal tb2 = null;
                    tb2 = (Transversales.TableLongitudinal)dlg->bEditor.pControlSite->Control;
                    tb2.dataGridView1.CurrentCell = tb.dataGridView1.Rows[0].Cells[0];
                }
                // cambioPerfilActual is 1 only while lzh runs. lzj then refreshes the five slot
                // controls for the new index.
                dlg->cambioPerfilActual = (byte)1;
                lzh(dlg);
                dlg->cambioPerfilActual = 0;
                lzj(dlg);
            }
            else
            {
                dlg->clickBoton5 = perfilActivo;
                lzd(dlg);
            }

            // Index 3 leaves the grid editable and allows row deletion. Indices 5 and 6 make it
            // read-only and block deletion.
            if (perfilActivo > 4)
            {
                tb = (Transversales.TableLongitudinal)dlg->bEditor.pControlSite->Control;
                tb.dataGridView1.ReadOnly = true;
            }
            else
            {
                tb = (Transversales.TableLongitudinal)dlg->bEditor.pControlSite->Control;
                tb.dataGridView1.ReadOnly = false;
            }

            if (perfilActivo < 5)
            {
                tb = (Transversales.TableLongitudinal)dlg->bEditor.pControlSite->Control;
                tb.dataGridView1.AllowUserToDeleteRows = true;

            }
            else
            {
                tb = (Transversales.TableLongitudinal)dlg->bEditor.pControlSite->Control;
                tb.dataGridView1.AllowUserToDeleteRows = false;
            }

            *pResult = 0;
        }
        #endregion
        #region cL8
        /// <summary>
        /// Flips slot 0 of the active index in mostrar and repaints oC. For index 1 the entry is
        /// mostrar[5]. The index is taken from progreso as it is.
        /// </summary>
        static public void lzv(CLongitudinalDlg* dlg)
        {
            int perfilActivo;
            byte item;

            perfilActivo = Module1.SendMessageW(dlg->progreso.m_hWnd, 4875, 0, 0);
            item = dlg->mostrar[perfilActivo * 5 + 0];
            if (item == 0)
            {
                dlg->mostrar[perfilActivo * 5 + 0] = 1;
            }
            else
            {
                dlg->mostrar[perfilActivo * 5 + 0] = 0;
            }
            InvalidateRect(dlg->oC.m_hWnd, 0, 0);
        }
        #endregion
        #region cL9
        /// <summary>
        /// Flips slot 1 of the active index in mostrar and repaints oC. For index 1 the entry is
        /// mostrar[6].
        /// </summary>
        static public void lzw(CLongitudinalDlg* dlg)
        {
            int perfilActivo;
            byte item;

            perfilActivo = Module1.SendMessageW(dlg->progreso.m_hWnd, 4875, 0, 0);
            item = dlg->mostrar[perfilActivo * 5 + 1];
            if (item == 0)
            {
                dlg->mostrar[perfilActivo * 5 + 1] = 1;
            }
            else
            {
                dlg->mostrar[perfilActivo * 5 + 1] = 0;
            }
            InvalidateRect(dlg->oC.m_hWnd, 0, 0);
        }
        #endregion
        #region cL10
        /// <summary>
        /// Flips slot 2 of the active index in mostrar and repaints oC. For index 1 the entry is
        /// mostrar[7].
        /// </summary>
        static public void lzx(CLongitudinalDlg* dlg)
        {
            int perfilActivo;
            byte item;

            perfilActivo = Module1.SendMessageW(dlg->progreso.m_hWnd, 4875, 0, 0);
            item = dlg->mostrar[perfilActivo * 5 + 2];
            if (item == 0)
            {
                dlg->mostrar[perfilActivo * 5 + 2] = 1;
            }
            else
            {
                dlg->mostrar[perfilActivo * 5 + 2] = 0;
            }
            InvalidateRect(dlg->oC.m_hWnd, 0, 0);
        }
        #endregion
        #region cL11
        /// <summary>
        /// Flips slot 3 of the active index in mostrar and repaints oC. For index 1 the entry is
        /// mostrar[8].
        /// </summary>
        static public void lzy(CLongitudinalDlg* dlg)
        {
            int perfilActivo;
            byte item;

            perfilActivo = Module1.SendMessageW(dlg->progreso.m_hWnd, 4875, 0, 0);
            item = dlg->mostrar[perfilActivo * 5 + 3];
            if (item == 0)
            {
                dlg->mostrar[perfilActivo * 5 + 3] = 1;
            }
            else
            {
                dlg->mostrar[perfilActivo * 5 + 3] = 0;
            }
            InvalidateRect(dlg->oC.m_hWnd, 0, 0);
        }
        #endregion
        #region cL12
        /// <summary>
        /// Flips slot 4 of the active index in mostrar and repaints oC. For index 1 the entry is
        /// mostrar[9].
        /// </summary>
        static public void lzz(CLongitudinalDlg* dlg)
        {
            int perfilActivo;
            byte item;

            perfilActivo = Module1.SendMessageW(dlg->progreso.m_hWnd, 4875, 0, 0);
            item = dlg->mostrar[perfilActivo * 5 + 4];
            if (item == 0)
            {
                dlg->mostrar[perfilActivo * 5 + 4] = 1;
            }
            else
            {
                dlg->mostrar[perfilActivo * 5 + 4] = 0;
            }
            InvalidateRect(dlg->oC.m_hWnd, 0, 0);
        }
        #endregion
        #region cL13
        /// <summary>
        /// Only repaints oC. The null rectangle marks the whole client area.
        /// </summary>
        static public void maa(CLongitudinalDlg* dlg)
        {
            InvalidateRect(dlg->oC.m_hWnd, 0, 0);
        }
        #endregion
        #region cL14
        /// <summary>
        /// Inserts a grid row at the current cell's row and creates a matching _PERFILES record
        /// through obo. It then refreshes that record and its p[4] and p[3] neighbours and writes
        /// them into the grid. It works only while clickBoton5 is below 5.
        /// </summary>
        static public void mae(CLongitudinalDlg* dlg)
        {
            int rows;
            _PERFILES* pPer;
            Transversales.TableLongitudinal tb = null;

            // On an empty grid both row and column fall back to 0, so the new row goes first.
            if (dlg->clickBoton5 < 5) //Si estoy en la hoja de datos....
            {
                tb = (Transversales.TableLongitudinal)dlg->bEditor.pControlSite->Control;
                if (tb.dataGridView1.RowCount != 0)
                {
                    tb = (Transversales.TableLongitudinal)dlg->bEditor.pControlSite->Control;
                    rows = tb.dataGridView1.CurrentCell.RowIndex;
                }
                else
                {
                    rows = 0;
                }

                int columna;
                tb = (Transversales.TableLongitudinal)dlg->bEditor.pControlSite->Control;
                if (tb.dataGridView1.RowCount != 0)
                {
                    tb = (Transversales.TableLongitudinal)dlg->bEditor.pControlSite->Control;
                    columna = tb.dataGridView1.CurrentCell.ColumnIndex;
                }
                else
                {
                    columna = 0;
                }

                // agregandoFila is raised for the whole insertion and cleared on both exits, the
                // early return and the end.
                dlg->agregandoFila = (byte)1;

                tb = (Transversales.TableLongitudinal)dlg->bEditor.pControlSite->Control;
                tb.dataGridView1.Rows.Insert(rows, (int)1);

                dlg->cargarPerfilAEditor = 1;
                dlg->Actualizar = 1;

                // lze receives the new row index twice, with the active index.
                lze(dlg, (short)rows, (short)rows, dlg->clickBoton5);
                pPer = obo(&dlg->pLongitudinal, dlg->clickBoton5, rows, dlg->casoPerfilSelec);

                if (pPer == null)
                {
                    dlg->agregandoFila = (byte)0;
                    return;
                }

                obn(&dlg->pLongitudinal, pPer, dlg->casoPerfilSelec);
                obn(&dlg->pLongitudinal, (_PERFILES*)pPer->p[4], dlg->casoPerfilSelec);
                obn(&dlg->pLongitudinal, (_PERFILES*)pPer->p[3], dlg->casoPerfilSelec);

                // Example: with the current cell at row 3, column 2, the p[4] record is written to
                // row 2, the new record to row 3 and the p[3] record to row 4.
                lzf(dlg, (_PERFILES*)pPer->p[4], (short)(rows - 1));
                lzf(dlg, pPer, (short)rows);
                lzf(dlg, (_PERFILES*)pPer->p[3], (short)(rows + 1));

                // Above 100 records the view is refreshed through maq, and otherwise through
                // map(dlg, true). This happens only when hagoScrollEnX is set.
                if (dlg->hagoScrollEnX != 0)
                {
                    if (dlg->pLongitudinal.registroPerfiles[dlg->clickBoton5].cantidad > 100)
                    {
                        maq(dlg, 0, 0);
                    }
                    else
                    {
                        map(dlg, true);
                    }
                }

                Transversales.TableLongitudinal tb2 = null;
                tb2 = (Transversales.TableLongitudinal)dlg->bEditor.pControlSite->Control;
                tb = (Transversales.TableLongitudinal)dlg->bEditor.pControlSite->Control;

                // The same grid is fetched twice. The selection returns to the new row in the
                // column that was current, for example row 3, column 2.
                tb.dataGridView1.CurrentCell = tb2.dataGridView1.Rows[rows].Cells[columna]; //Esto es para que seleccione automaticamente una celda

                dlg->indexM = rows;
                InvalidateRect(dlg->oC.m_hWnd, 0, 0);
                mac(dlg);
                dlg->agregandoFila = (byte)0;
            }
        }
        #endregion
        #region cL15
        /// <summary>
        /// Appends a grid row and a matching record through obo, then refreshes the new record and
        /// its p[4] neighbour. Only the earlier neighbour is touched, and the selection goes to
        /// column 0 of the new row.
        /// </summary>
        static public void maf(CLongitudinalDlg* dlg)
        {
            int row;
            _PERFILES* pPer;
            Transversales.TableLongitudinal tb = null;

            if (dlg->clickBoton5 < 5) //Si estoy en la hoja de datos....
            {
                dlg->agregandoFila = (byte)1;

                tb = (Transversales.TableLongitudinal)dlg->bEditor.pControlSite->Control;
                // Rows.Add returns the new row's index. For example, a grid with 4 rows gives 4,
                // and the p[4] record is then written to row 3.
                row = tb.dataGridView1.Rows.Add();

                dlg->cargarPerfilAEditor = 1;
                dlg->Actualizar = 1;

                lze(dlg, (short)row, (short)row, dlg->clickBoton5);
                pPer = obo(&dlg->pLongitudinal, dlg->clickBoton5, row, dlg->casoPerfilSelec);

                if (pPer == null)
                {
                    dlg->agregandoFila = (byte)0;
                    return;
                }

                obn(&dlg->pLongitudinal, pPer, dlg->casoPerfilSelec);
                obn(&dlg->pLongitudinal, (_PERFILES*)pPer->p[4], dlg->casoPerfilSelec);

                lzf(dlg, (_PERFILES*)pPer->p[4], (short)(row - 1));
                lzf(dlg, pPer, (short)row);

                if (dlg->hagoScrollEnX != 0)
                {
                    if (dlg->pLongitudinal.registroPerfiles[dlg->clickBoton5].cantidad > 100)
                    {
                        maq(dlg, 0, 0);
                    }
                    else
                    {
                        map(dlg, true);
                    }
                }

                Transversales.TableLongitudinal tb2 = null;
                tb2 = (Transversales.TableLongitudinal)dlg->bEditor.pControlSite->Control;
                tb = (Transversales.TableLongitudinal)dlg->bEditor.pControlSite->Control;

                tb.dataGridView1.CurrentCell = tb2.dataGridView1.Rows[row].Cells[0]; //Esto es para que seleccione automaticamente una celda
                dlg->indexM = row;
                InvalidateRect(dlg->oC.m_hWnd, 0, 0);
                mac(dlg);
                dlg->agregandoFila = (byte)0;
            }
        }
        #endregion
        #region cL16
        /// <summary>
        /// Deletes the records behind the selected grid rows. It then renumbers the list, refreshes
        /// every remaining record, and puts the current cell back on the nearest surviving row.
        /// </summary>
        static public void mag(CLongitudinalDlg* dlg)
        {
            _PERFILES* pPer;
            int selectedRowCount;
            int singleSel;
            Transversales.TableLongitudinal tb = null;

            tb = (Transversales.TableLongitudinal)dlg->bEditor.pControlSite->Control;
            if (tb.dataGridView1.CurrentCell == null)
            {
                // singleSel keeps the row that was current before deletion, or -1 when no cell is
                // current.
                singleSel = -1;
            }
            else
            {
                Transversales.TableLongitudinal tb2 = null;
                tb2 = (Transversales.TableLongitudinal)dlg->bEditor.pControlSite->Control;
                singleSel = tb2.dataGridView1.CurrentCell.RowIndex;
            }
            tb = (Transversales.TableLongitudinal)dlg->bEditor.pControlSite->Control;
            // Counts rows in the Selected state. When none are selected, nothing changes.
            selectedRowCount = tb.dataGridView1.Rows.GetRowCount(System.Windows.Forms.DataGridViewElementStates.Selected);
            if (selectedRowCount != 0)
            {
                pPer = dlg->pLongitudinal.registroPerfiles[dlg->clickBoton5].primero;
                int dn;
                // Numbers the records from 1 along p[3], so grid row k matches the record whose i
                // is k + 1.
                for (dn = (int)1; pPer != null; dn++)
                {
                    pPer->i = dn;
                    pPer = (_PERFILES*)pPer->p[3];
                }

                for (dn = (int)0; dn < selectedRowCount; dn++)
                {
                    Transversales.TableLongitudinal tb2 = null;
                    tb2 = (Transversales.TableLongitudinal)dlg->bEditor.pControlSite->Control;

                    // Numbers are set before any removal and are not changed in this loop. Because
                    // of that, each selected row still finds its original record after earlier
                    // records are gone.
                    int Linea = tb2.dataGridView1.SelectedRows[dn].Index + 1;
                    pPer = dlg->pLongitudinal.registroPerfiles[dlg->clickBoton5].primero;

                    while (pPer != null && pPer->i != Linea) pPer = (_PERFILES*)pPer->p[3];

                    // When no record carries the number, the method returns at once and skips the
                    // renumbering, refresh and reselection below.
                    if (pPer == null) return;

                    oax(&dlg->pLongitudinal, (_PERFILES**)&dlg->pLongitudinal.registroPerfiles[dlg->clickBoton5].head, pPer);

                    dlg->pLongitudinal.registroPerfiles[dlg->clickBoton5].cantidad--;
                }

                // Renumbers the survivors 1, 2, 3 and so on, then passes each to obm with 0 and to
                // obn.
                pPer = dlg->pLongitudinal.registroPerfiles[dlg->clickBoton5].primero;
                for (dn = (int)1; pPer != null; dn++)
                {
                    pPer->i = dn;
                    pPer = (_PERFILES*)pPer->p[3];
                }

                pPer = dlg->pLongitudinal.registroPerfiles[dlg->clickBoton5].primero;
                while (pPer != null)
                {
                    obm(&dlg->pLongitudinal, pPer, 0);
                    obn(&dlg->pLongitudinal, pPer, dlg->casoPerfilSelec);
                    pPer = (_PERFILES*)pPer->p[3];
                }

                if (dlg->hagoScrollEnX != 0)
                {
                    if (dlg->pLongitudinal.registroPerfiles[dlg->clickBoton5].cantidad > 100)
                    {
                        maq(dlg, 0, 0);
                    }
                    else
                    {
                        map(dlg, true);
                    }
                }

                lzh(dlg);

                // Clamps the old row to the new count. With 5 records, current row 4, and rows 3
                // and 4 deleted, the count becomes 3 and the selection goes to row 2. When every
                // record is deleted, singleSel becomes -1 and indexM is set to 0.
                if (singleSel >= dlg->pLongitudinal.registroPerfiles[dlg->clickBoton5].cantidad)
                {
                    singleSel = dlg->pLongitudinal.registroPerfiles[dlg->clickBoton5].cantidad - 1;
                }

                if (singleSel != -1)
                {
                    Transversales.TableLongitudinal tb2 = null;
                    tb = (Transversales.TableLongitudinal)dlg->bEditor.pControlSite->Control;
                    tb2 = (Transversales.TableLongitudinal)dlg->bEditor.pControlSite->Control;

                    tb2.dataGridView1.CurrentCell = tb.dataGridView1.Rows[singleSel].Cells[0];
                    dlg->indexM = singleSel;
                }
                else
                {
                    dlg->indexM = 0;
                }

                InvalidateRect(dlg->oC.m_hWnd, 0, 0);
                mac(dlg);
            }
        }
        #endregion
    }
