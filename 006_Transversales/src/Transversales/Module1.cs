/*
 * Static helpers that act on MFC dialogs, property pages and drawing objects passed in as raw
 * pointers, with every field reached by a fixed byte offset. The offsets must match the layouts
 * the constructors build. One group covers the property pages. Factories allocate and construct
 * each page; runtime-class and message-map accessors report class data; DoDataExchange routines
 * bind fields to dialog controls and range-check them; overrides handle OK and record command IDs.
 * The rest covers drawing and cleanup: freeing a statistics dialog's series list, setting pixels,
 * growing a plan bounding box and tearing down a section. A slider pair shares state: fji derives
 * colours into the slider's slots, and fjj turns those slots into pens.
 */
using System;

    internal partial class Module1
    {
        /// <summary>
        /// Ignores the page pointer and returns whatever ewt yields, so every instance answers with
        /// the same message map.
        /// </summary>
        internal static unsafe AFX_MSGMAP* ews(
            CVolumenConfigurar* parameters_This)
        {
            return ewt();
        }

        internal static unsafe CObject* eww()
        {
            CVolumenConfigurar1 *Ptr = (CVolumenConfigurar1 *)@new(140u);
            // The flag becomes true only after the constructor returns normally. If ewz throws,
            // the finally block still sees false and passes the raw block to Crt.delete through
            // the unwind helper, so the memory is released while the exception keeps propagating
            // to the caller.
            bool constructed = false;
            CVolumenConfigurar1 *result;
            try
            {
                result = Ptr != null ? ewz(Ptr) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Crt.delete), (void*)Ptr);
                }
            }
            return (CObject *)result;
        }

        /// <summary>
        /// Returns CPropertyPage's runtime class, not a class of its own, so runtime-class queries
        /// made through this accessor see the base page type.
        /// </summary>
        internal static unsafe CRuntimeClass* ewx()
            => Mfc.CPropertyPage_GetThisClass();

        /// <summary>
        /// Empty data exchange: this page transfers no values between members and controls and has
        /// nothing to validate.
        /// </summary>
        internal static unsafe void exc(CVolumenConfigurar1 *parameters_This, CDataExchange *pDX)
        {
        }

        internal static unsafe AFX_MSGMAP* exd(
            CVolumenConfigurar1 *parameters_This)
        {
            return exe();
        }

        /// <summary>
        /// Same guarded allocate-then-construct pattern as eww, here with a 216-byte block and exl
        /// as the constructor.
        /// </summary>
        internal static unsafe CObject* exi()
        {
            CVolumenConfigurar2 *Ptr = (CVolumenConfigurar2 *)@new(216u);
            bool constructed = false;
            CVolumenConfigurar2 *result;
            try
            {
                result = Ptr != null ? exl(Ptr) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Crt.delete), (void*)Ptr);
                }
            }
            return (CObject *)result;
        }

        internal static unsafe CRuntimeClass* exj()
            => Mfc.CPropertyPage_GetThisClass();

        /// <summary>
        /// Binds thirteen members to controls in the direction pDX requests, loading them into the
        /// dialog or saving them back. Each DDV call immediately follows the DDX call for the same
        /// member, because MFC validates against the control just exchanged and reports the error
        /// there. When a save fails validation, the DDV call throws and no later field in this
        /// sequence is exchanged.
        /// </summary>
        internal static unsafe void exo(
            CVolumenConfigurar2 *parameters_This,
            CDataExchange *pDX)
        {
            CVolumenConfigurar2 *text6;
            CVolumenConfigurar2 *text5;
            CVolumenConfigurar2 *text4;
            CVolumenConfigurar2 *text3;
            CVolumenConfigurar2 *text2;
            CVolumenConfigurar2 *text1;
            CVolumenConfigurar2 *value4;
            CVolumenConfigurar2 *value3;
            CVolumenConfigurar2 *value2;
            CVolumenConfigurar2 *value1;
            CVolumenConfigurar2 *count2;
            CVolumenConfigurar2 *count1;
            CVolumenConfigurar2 *mainText;

            // String members take 4-byte slots in this layout, so the text at 136 is followed
            // directly by the integers at 140 and 144.
            mainText = (CVolumenConfigurar2 *)((nint)parameters_This + 136);
            DDX_Text(pDX, 13000, (ATL.bf*)mainText);
            DDV_MaxChars(pDX, (ATL.bf*)mainText, 254);
            count1 = (CVolumenConfigurar2 *)((nint)parameters_This + 140);
            DDX_Text(pDX, 13001, (int *)count1);
            // The integer is read after DDX_Text has stored it, so the freshly entered value is
            // checked. The range is inclusive: 2 and 100 pass, while 1 or 101 fails.
            DDV_MinMaxInt(pDX, *(int *)count1, 2, 100);
            count2 = (CVolumenConfigurar2 *)((nint)parameters_This + 144);
            DDX_Text(pDX, 13012, (int *)count2);
            // Second integer, inclusive range 5 to 1000.
            DDV_MinMaxInt(pDX, *(int *)count2, 5, 1000);
            // The doubles start at 152 rather than 148, which keeps them 8-byte aligned; nothing
            // at 148 is exchanged here. The four doubles occupy 152, 160, 168 and 176.
            value1 = (CVolumenConfigurar2 *)((nint)parameters_This + 152);
            DDX_Text(pDX, 13008, (double *)value1);
            // Accepts 0.1 through 1000.0, so zero and negative entries are rejected.
            DDV_MinMaxDouble(pDX, (double *)value1, 0.1, 1000.0);
            value2 = (CVolumenConfigurar2 *)((nint)parameters_This + 160);
            DDX_Text(pDX, 13009, (double *)value2);
            DDV_MinMaxDouble(pDX, (double *)value2, 0.1, 1000.0);
            value3 = (CVolumenConfigurar2 *)((nint)parameters_This + 168);
            DDX_Text(pDX, 13010, (double *)value3);
            DDV_MinMaxDouble(pDX, (double *)value3, 0.1, 1000.0);
            value4 = (CVolumenConfigurar2 *)((nint)parameters_This + 176);
            DDX_Text(pDX, 13011, (double *)value4);
            DDV_MinMaxDouble(pDX, (double *)value4, 0.1, 1000.0);
            // Six strings follow at 184 through 204, 4 bytes apart, each capped at 254 characters.
            // Their control IDs run 13002 to 13007, while the doubles use 13008 to 13011 and the
            // second integer uses 13012.
            text1 = (CVolumenConfigurar2 *)((nint)parameters_This + 184);
            DDX_Text(pDX, 13002, (ATL.bf*)text1);
            DDV_MaxChars(pDX, (ATL.bf*)text1, 254);
            text2 = (CVolumenConfigurar2 *)((nint)parameters_This + 188);
            DDX_Text(pDX, 13003, (ATL.bf*)text2);
            DDV_MaxChars(pDX, (ATL.bf*)text2, 254);
            text3 = (CVolumenConfigurar2 *)((nint)parameters_This + 192);
            DDX_Text(pDX, 13004, (ATL.bf*)text3);
            DDV_MaxChars(pDX, (ATL.bf*)text3, 254);
            text4 = (CVolumenConfigurar2 *)((nint)parameters_This + 196);
            DDX_Text(pDX, 13005, (ATL.bf*)text4);
            DDV_MaxChars(pDX, (ATL.bf*)text4, 254);
            text5 = (CVolumenConfigurar2 *)((nint)parameters_This + 200);
            DDX_Text(pDX, 13006, (ATL.bf*)text5);
            DDV_MaxChars(pDX, (ATL.bf*)text5, 254);
            text6 = (CVolumenConfigurar2 *)((nint)parameters_This + 204);
            DDX_Text(pDX, 13007, (ATL.bf*)text6);
            DDV_MaxChars(pDX, (ATL.bf*)text6, 254);
        }

        internal static unsafe AFX_MSGMAP* exp(
            CVolumenConfigurar2 *parameters_This)
        {
            return exq();
        }

        /// <summary>
        /// Guarded construction as in eww: a 144-byte block built by exw.
        /// </summary>
        internal static unsafe CObject* ext()
        {
            CVolumenConfigurar3 *Ptr = (CVolumenConfigurar3 *)@new(144u);
            bool constructed = false;
            CVolumenConfigurar3 *result;
            try
            {
                result = Ptr != null ? exw(Ptr) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Crt.delete), (void*)Ptr);
                }
            }
            return (CObject *)result;
        }

        internal static unsafe CRuntimeClass* exu()
            => Mfc.CPropertyPage_GetThisClass();

        /// <summary>
        /// Empty data exchange: nothing is bound or validated for this page.
        /// </summary>
        internal static unsafe void exz(
            CVolumenConfigurar3 *parameters_This,
            CDataExchange *pDX)
        {
        }

        internal static unsafe AFX_MSGMAP* eya(
            CVolumenConfigurar3 *parameters_This)
        {
            return eyb();
        }

        /// <summary>
        /// Allocates 2084 bytes and constructs them with eyi. The block is large enough for the 22
        /// embedded controls that eyl binds and the command-ID slot at offset 2076 that eyt writes.
        /// </summary>
        internal static unsafe CObject* eyf()
        {
            CVolumenConfigurar4 *Ptr = (CVolumenConfigurar4 *)@new(2084u);
            bool constructed = false;
            CVolumenConfigurar4 *result;
            try
            {
                result = Ptr != null ? eyi(Ptr) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Crt.delete), (void*)Ptr);
                }
            }
            return (CObject *)result;
        }

        internal static unsafe CRuntimeClass* eyg()
            => Mfc.CPropertyPage_GetThisClass();

        /// <summary>
        /// Subclasses the dialog controls 13201 to 13222 onto embedded window objects spaced 88
        /// bytes apart. The nth ID maps to offset 136 + 88*(n-1); for example, 13222 is the 22nd
        /// ID, giving 136 + 88*21 = 1984. Keeping IDs and offsets in step is what pairs each
        /// control with its member.
        /// </summary>
        internal static unsafe void eyl(CVolumenConfigurar4 *parameters_This, CDataExchange *pDX)
        {
            DDX_Control(pDX, 13201, (CWnd *)((nint)parameters_This + 136));
            DDX_Control(pDX, 13202, (CWnd *)((nint)parameters_This + 224));
            DDX_Control(pDX, 13203, (CWnd *)((nint)parameters_This + 312));
            DDX_Control(pDX, 13204, (CWnd *)((nint)parameters_This + 400));
            DDX_Control(pDX, 13205, (CWnd *)((nint)parameters_This + 488));
            DDX_Control(pDX, 13206, (CWnd *)((nint)parameters_This + 576));
            DDX_Control(pDX, 13207, (CWnd *)((nint)parameters_This + 664));
            DDX_Control(pDX, 13208, (CWnd *)((nint)parameters_This + 752));
            DDX_Control(pDX, 13209, (CWnd *)((nint)parameters_This + 840));
            DDX_Control(pDX, 13210, (CWnd *)((nint)parameters_This + 928));
            DDX_Control(pDX, 13211, (CWnd *)((nint)parameters_This + 1016));
            DDX_Control(pDX, 13212, (CWnd *)((nint)parameters_This + 1104));
            DDX_Control(pDX, 13213, (CWnd *)((nint)parameters_This + 1192));
            DDX_Control(pDX, 13214, (CWnd *)((nint)parameters_This + 1280));
            DDX_Control(pDX, 13215, (CWnd *)((nint)parameters_This + 1368));
            DDX_Control(pDX, 13216, (CWnd *)((nint)parameters_This + 1456));
            DDX_Control(pDX, 13217, (CWnd *)((nint)parameters_This + 1544));
            DDX_Control(pDX, 13218, (CWnd *)((nint)parameters_This + 1632));
            DDX_Control(pDX, 13219, (CWnd *)((nint)parameters_This + 1720));
            DDX_Control(pDX, 13220, (CWnd *)((nint)parameters_This + 1808));
            DDX_Control(pDX, 13221, (CWnd *)((nint)parameters_This + 1896));
            DDX_Control(pDX, 13222, (CWnd *)((nint)parameters_This + 1984));
        }

        internal static unsafe AFX_MSGMAP* eym(CVolumenConfigurar4 *parameters_This)
            => eyn();

        /// <summary>
        /// OK handling adds nothing and forwards straight to CPropertyPage's OnOK.
        /// </summary>
        internal static unsafe void eyp(CVolumenConfigurar4 *parameters_This)
        {
            Mfc.CPropertyPage_OnOK((CPropertyPage *)parameters_This);
        }

        /// <summary>
        /// Command routing override. Before delegating to the dialog's normal routing, it stores
        /// every nID it sees, handled or not, as an int at offset 2076. The slot therefore always
        /// holds the most recent command ID routed through this page.
        /// </summary>
        internal static unsafe int eyt(
            CVolumenConfigurar4 *parameters_This,
            uint nID,
            int nCode,
            void *pExtra,
            AFX_CMDHANDLERINFO *pHandlerInfo)
        {
            *(int *)((nint)parameters_This + 2076) = (int)nID;
            // The ID is stored before dispatch, so a handler reached through this call can read
            // the ID of the command currently being processed from offset 2076.
            return DialogOnCmdMsg((CDialog *)parameters_This, nID, nCode, pExtra, pHandlerInfo);
        }

        /// <summary>
        /// Same 2084-byte allocation as eyf, including the slot at 2076, but constructed by eyx.
        /// </summary>
        internal static unsafe CObject* eyu()
        {
            CVolumenConfigurar5 *Ptr = (CVolumenConfigurar5 *)@new(2084u);
            bool constructed = false;
            CVolumenConfigurar5 *result;
            try
            {
                result = Ptr != null ? eyx(Ptr) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Crt.delete), (void*)Ptr);
                }
            }
            return (CObject *)result;
        }

        internal static unsafe CRuntimeClass* eyv()
            => Mfc.CPropertyPage_GetThisClass();

        /// <summary>
        /// Binds only the first fourteen IDs, 13201 to 13214, using the same offsets eyl assigns
        /// them, from 136 up to 1280.
        /// </summary>
        internal static unsafe void eza(CVolumenConfigurar5 *parameters_This, CDataExchange *pDX)
        {
            DDX_Control(pDX, 13201, (CWnd *)((nint)parameters_This + 136));
            DDX_Control(pDX, 13202, (CWnd *)((nint)parameters_This + 224));
            DDX_Control(pDX, 13203, (CWnd *)((nint)parameters_This + 312));
            DDX_Control(pDX, 13204, (CWnd *)((nint)parameters_This + 400));
            DDX_Control(pDX, 13205, (CWnd *)((nint)parameters_This + 488));
            DDX_Control(pDX, 13206, (CWnd *)((nint)parameters_This + 576));
            DDX_Control(pDX, 13207, (CWnd *)((nint)parameters_This + 664));
            DDX_Control(pDX, 13208, (CWnd *)((nint)parameters_This + 752));
            DDX_Control(pDX, 13209, (CWnd *)((nint)parameters_This + 840));
            DDX_Control(pDX, 13210, (CWnd *)((nint)parameters_This + 928));
            DDX_Control(pDX, 13211, (CWnd *)((nint)parameters_This + 1016));
            DDX_Control(pDX, 13212, (CWnd *)((nint)parameters_This + 1104));
            DDX_Control(pDX, 13213, (CWnd *)((nint)parameters_This + 1192));
            DDX_Control(pDX, 13214, (CWnd *)((nint)parameters_This + 1280));
        }

        internal static unsafe AFX_MSGMAP* ezb(CVolumenConfigurar5 *parameters_This)
            => ezc();

        /// <summary>
        /// Forwards OK handling unchanged to CPropertyPage.
        /// </summary>
        internal static unsafe void eze(CVolumenConfigurar5 *parameters_This)
        {
            Mfc.CPropertyPage_OnOK((CPropertyPage *)parameters_This);
        }

        /// <summary>
        /// Same as eyt: records each routed command ID at offset 2076, then returns the result of
        /// the dialog's own routing.
        /// </summary>
        internal static unsafe int ezh(
            CVolumenConfigurar5 *parameters_This,
            uint nID,
            int nCode,
            void *pExtra,
            AFX_CMDHANDLERINFO *pHandlerInfo)
        {
            *(int *)((nint)parameters_This + 2076) = (int)nID;
            return DialogOnCmdMsg((CDialog *)parameters_This, nID, nCode, pExtra, pHandlerInfo);
        }

        /// <summary>
        /// Guarded construction of a 224-byte block by ezl.
        /// </summary>
        internal static unsafe CObject* ezi()
        {
            CVolumenConfigurar6 *Ptr = (CVolumenConfigurar6 *)@new(224u);
            bool constructed = false;
            CVolumenConfigurar6 *result;
            try
            {
                result = Ptr != null ? ezl(Ptr) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Crt.delete), (void*)Ptr);
                }
            }
            return (CObject *)result;
        }

        internal static unsafe CRuntimeClass* ezj()
            => Mfc.CPropertyPage_GetThisClass();

        /// <summary>
        /// Binds the single control 12530 to the member at offset 136.
        /// </summary>
        internal static unsafe void ezo(CVolumenConfigurar6 *parameters_This, CDataExchange *pDX)
        {
            DDX_Control(pDX, 12530, (CWnd *)((nint)parameters_This + 136));
        }

        internal static unsafe AFX_MSGMAP* ezp(
            CVolumenConfigurar6 *parameters_This)
        {
            return ezq();
        }

        /// <summary>
        /// Property sheet accessor: reports CPropertySheet's runtime class rather than a class of
        /// its own.
        /// </summary>
        internal static unsafe CRuntimeClass* ezx()
            => Mfc.CPropertySheet_GetThisClass();

        internal static unsafe AFX_MSGMAP* fac(CVolumenConfigurarTransporte *parameters_This)
            => fad();

        /// <summary>
        /// Guarded construction of a 240-byte block by fah, which holds the seventeen fields that
        /// fak exchanges.
        /// </summary>
        internal static unsafe CObject* fae()
        {
            CVolumenConfigurarTransporte1 *Ptr = (CVolumenConfigurarTransporte1 *)@new(240u);
            bool constructed = false;
            CVolumenConfigurarTransporte1 *result;
            try
            {
                result = Ptr != null ? fah(Ptr) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Crt.delete), (void*)Ptr);
                }
            }
            return (CObject *)result;
        }

        internal static unsafe CRuntimeClass* faf()
            => Mfc.CPropertyPage_GetThisClass();

        /// <summary>
        /// Exchanges seventeen fields: seven doubles at 136 to 184, three integers at 192 to 200,
        /// and seven strings at 204 to 228. Every DDV call follows its DDX call, so the first field
        /// that fails, in this order, stops a save and receives the error.
        /// </summary>
        internal static unsafe void fak(
            CVolumenConfigurarTransporte1 *parameters_This,
            CDataExchange *pDX)
        {
            CVolumenConfigurarTransporte1 *text7;
            CVolumenConfigurarTransporte1 *text6;
            CVolumenConfigurarTransporte1 *text5;
            CVolumenConfigurarTransporte1 *text4;
            CVolumenConfigurarTransporte1 *text3;
            CVolumenConfigurarTransporte1 *text2;
            CVolumenConfigurarTransporte1 *text1;
            CVolumenConfigurarTransporte1 *count3;
            CVolumenConfigurarTransporte1 *count2;
            CVolumenConfigurarTransporte1 *count1;
            CVolumenConfigurarTransporte1 *value7;
            CVolumenConfigurarTransporte1 *value6;
            CVolumenConfigurarTransporte1 *value5;
            CVolumenConfigurarTransporte1 *value4;
            CVolumenConfigurarTransporte1 *value3;
            CVolumenConfigurarTransporte1 *value2;
            CVolumenConfigurarTransporte1 *value1;

            // Here the doubles start at 136, which is already 8-byte aligned, so no gap precedes
            // them. Each must lie between 0.1 and 100.0.
            value1 = (CVolumenConfigurarTransporte1 *)((nint)parameters_This + 136);
            DDX_Text(pDX, 15127, (double *)value1);
            DDV_MinMaxDouble(pDX, (double *)value1, 0.1, 100.0);
            value2 = (CVolumenConfigurarTransporte1 *)((nint)parameters_This + 144);
            DDX_Text(pDX, 15044, (double *)value2);
            DDV_MinMaxDouble(pDX, (double *)value2, 0.1, 100.0);
            value3 = (CVolumenConfigurarTransporte1 *)((nint)parameters_This + 152);
            DDX_Text(pDX, 12534, (double *)value3);
            DDV_MinMaxDouble(pDX, (double *)value3, 0.1, 100.0);
            value4 = (CVolumenConfigurarTransporte1 *)((nint)parameters_This + 160);
            DDX_Text(pDX, 12535, (double *)value4);
            DDV_MinMaxDouble(pDX, (double *)value4, 0.1, 100.0);
            value5 = (CVolumenConfigurarTransporte1 *)((nint)parameters_This + 168);
            DDX_Text(pDX, 15046, (double *)value5);
            DDV_MinMaxDouble(pDX, (double *)value5, 0.1, 100.0);
            value6 = (CVolumenConfigurarTransporte1 *)((nint)parameters_This + 176);
            DDX_Text(pDX, 15048, (double *)value6);
            DDV_MinMaxDouble(pDX, (double *)value6, 0.1, 100.0);
            value7 = (CVolumenConfigurarTransporte1 *)((nint)parameters_This + 184);
            DDX_Text(pDX, 15050, (double *)value7);
            DDV_MinMaxDouble(pDX, (double *)value7, 0.1, 100.0);
            count1 = (CVolumenConfigurarTransporte1 *)((nint)parameters_This + 192);
            DDX_Text(pDX, 13000, (int *)count1);
            // The first two integers allow 0 through 100000 inclusive, so an entry of zero is
            // accepted.
            DDV_MinMaxInt(pDX, *(int *)count1, 0, 100000);
            count2 = (CVolumenConfigurarTransporte1 *)((nint)parameters_This + 196);
            DDX_Text(pDX, 13001, (int *)count2);
            DDV_MinMaxInt(pDX, *(int *)count2, 0, 100000);
            count3 = (CVolumenConfigurarTransporte1 *)((nint)parameters_This + 200);
            DDX_Text(pDX, 13002, (int *)count3);
            // The third integer has a tighter range of 2 through 1000; for example, 1 fails while
            // 1000 passes.
            DDV_MinMaxInt(pDX, *(int *)count3, 2, 1000);
            text1 = (CVolumenConfigurarTransporte1 *)((nint)parameters_This + 204);
            DDX_Text(pDX, 15034, (ATL.bf*)text1);
            // These seven strings are capped at 31 characters, unlike the 254-character cap used
            // in exo.
            DDV_MaxChars(pDX, (ATL.bf*)text1, 31);
            text2 = (CVolumenConfigurarTransporte1 *)((nint)parameters_This + 208);
            DDX_Text(pDX, 15036, (ATL.bf*)text2);
            DDV_MaxChars(pDX, (ATL.bf*)text2, 31);
            text3 = (CVolumenConfigurarTransporte1 *)((nint)parameters_This + 212);
            DDX_Text(pDX, 12532, (ATL.bf*)text3);
            DDV_MaxChars(pDX, (ATL.bf*)text3, 31);
            text4 = (CVolumenConfigurarTransporte1 *)((nint)parameters_This + 216);
            DDX_Text(pDX, 12533, (ATL.bf*)text4);
            DDV_MaxChars(pDX, (ATL.bf*)text4, 31);
            text5 = (CVolumenConfigurarTransporte1 *)((nint)parameters_This + 220);
            DDX_Text(pDX, 15038, (ATL.bf*)text5);
            DDV_MaxChars(pDX, (ATL.bf*)text5, 31);
            text6 = (CVolumenConfigurarTransporte1 *)((nint)parameters_This + 224);
            DDX_Text(pDX, 15039, (ATL.bf*)text6);
            DDV_MaxChars(pDX, (ATL.bf*)text6, 31);
            text7 = (CVolumenConfigurarTransporte1 *)((nint)parameters_This + 228);
            DDX_Text(pDX, 15040, (ATL.bf*)text7);
            DDV_MaxChars(pDX, (ATL.bf*)text7, 31);
        }

        internal static unsafe AFX_MSGMAP* fal(
            CVolumenConfigurarTransporte1 *parameters_This)
        {
            return fam();
        }

        /// <summary>
        /// Guarded construction of a 216-byte block by fas. The page's data exchange, fav, uses
        /// exactly the offsets, IDs and limits that exo uses.
        /// </summary>
        internal static unsafe CObject* fap()
        {
            CVolumenConfigurarTransporte2 *Ptr = (CVolumenConfigurarTransporte2 *)@new(216u);
            bool constructed = false;
            CVolumenConfigurarTransporte2 *result;
            try
            {
                result = Ptr != null ? fas(Ptr) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Crt.delete), (void*)Ptr);
                }
            }
            return (CObject *)result;
        }

        internal static unsafe CRuntimeClass* faq()
            => Mfc.CPropertyPage_GetThisClass();

        /// <summary>
        /// Identical to exo in every offset, control ID and range, so a change to one layout must
        /// be mirrored in the other.
        /// </summary>
        internal static unsafe void fav(
            CVolumenConfigurarTransporte2 *parameters_This,
            CDataExchange *pDX)
        {
            CVolumenConfigurarTransporte2 *text6;
            CVolumenConfigurarTransporte2 *text5;
            CVolumenConfigurarTransporte2 *text4;
            CVolumenConfigurarTransporte2 *text3;
            CVolumenConfigurarTransporte2 *text2;
            CVolumenConfigurarTransporte2 *text1;
            CVolumenConfigurarTransporte2 *value4;
            CVolumenConfigurarTransporte2 *value3;
            CVolumenConfigurarTransporte2 *value2;
            CVolumenConfigurarTransporte2 *value1;
            CVolumenConfigurarTransporte2 *count2;
            CVolumenConfigurarTransporte2 *count1;
            CVolumenConfigurarTransporte2 *mainText;

            mainText = (CVolumenConfigurarTransporte2 *)((nint)parameters_This + 136);
            DDX_Text(pDX, 13000, (ATL.bf*)mainText);
            DDV_MaxChars(pDX, (ATL.bf*)mainText, 254);
            count1 = (CVolumenConfigurarTransporte2 *)((nint)parameters_This + 140);
            DDX_Text(pDX, 13001, (int *)count1);
            DDV_MinMaxInt(pDX, *(int *)count1, 2, 100);
            count2 = (CVolumenConfigurarTransporte2 *)((nint)parameters_This + 144);
            DDX_Text(pDX, 13012, (int *)count2);
            DDV_MinMaxInt(pDX, *(int *)count2, 5, 1000);
            value1 = (CVolumenConfigurarTransporte2 *)((nint)parameters_This + 152);
            DDX_Text(pDX, 13008, (double *)value1);
            DDV_MinMaxDouble(pDX, (double *)value1, 0.1, 1000.0);
            value2 = (CVolumenConfigurarTransporte2 *)((nint)parameters_This + 160);
            DDX_Text(pDX, 13009, (double *)value2);
            DDV_MinMaxDouble(pDX, (double *)value2, 0.1, 1000.0);
            value3 = (CVolumenConfigurarTransporte2 *)((nint)parameters_This + 168);
            DDX_Text(pDX, 13010, (double *)value3);
            DDV_MinMaxDouble(pDX, (double *)value3, 0.1, 1000.0);
            value4 = (CVolumenConfigurarTransporte2 *)((nint)parameters_This + 176);
            DDX_Text(pDX, 13011, (double *)value4);
            DDV_MinMaxDouble(pDX, (double *)value4, 0.1, 1000.0);
            text1 = (CVolumenConfigurarTransporte2 *)((nint)parameters_This + 184);
            DDX_Text(pDX, 13002, (ATL.bf*)text1);
            DDV_MaxChars(pDX, (ATL.bf*)text1, 254);
            text2 = (CVolumenConfigurarTransporte2 *)((nint)parameters_This + 188);
            DDX_Text(pDX, 13003, (ATL.bf*)text2);
            DDV_MaxChars(pDX, (ATL.bf*)text2, 254);
            text3 = (CVolumenConfigurarTransporte2 *)((nint)parameters_This + 192);
            DDX_Text(pDX, 13004, (ATL.bf*)text3);
            DDV_MaxChars(pDX, (ATL.bf*)text3, 254);
            text4 = (CVolumenConfigurarTransporte2 *)((nint)parameters_This + 196);
            DDX_Text(pDX, 13005, (ATL.bf*)text4);
            DDV_MaxChars(pDX, (ATL.bf*)text4, 254);
            text5 = (CVolumenConfigurarTransporte2 *)((nint)parameters_This + 200);
            DDX_Text(pDX, 13006, (ATL.bf*)text5);
            DDV_MaxChars(pDX, (ATL.bf*)text5, 254);
            text6 = (CVolumenConfigurarTransporte2 *)((nint)parameters_This + 204);
            DDX_Text(pDX, 13007, (ATL.bf*)text6);
            DDV_MaxChars(pDX, (ATL.bf*)text6, 254);
        }

        internal static unsafe AFX_MSGMAP* faw(
            CVolumenConfigurarTransporte2 *parameters_This)
        {
            return fax();
        }

        /// <summary>
        /// Guarded construction of a 140-byte block by fbd.
        /// </summary>
        internal static unsafe CObject* fba()
        {
            CVolumenConfigurarTransporte3 *Ptr = (CVolumenConfigurarTransporte3 *)@new(140u);
            bool constructed = false;
            CVolumenConfigurarTransporte3 *result;
            try
            {
                result = Ptr != null ? fbd(Ptr) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Crt.delete), (void*)Ptr);
                }
            }
            return (CObject *)result;
        }

        internal static unsafe CRuntimeClass* fbb()
            => Mfc.CPropertyPage_GetThisClass();

        /// <summary>
        /// Empty data exchange: this page binds and validates nothing.
        /// </summary>
        internal static unsafe void fbg(
            CVolumenConfigurarTransporte3 *parameters_This,
            CDataExchange *pDX)
        {
        }

        internal static unsafe AFX_MSGMAP* fbh(
            CVolumenConfigurarTransporte3 *parameters_This)
        {
            return fbi();
        }

        /// <summary>
        /// Guarded construction of a 1376-byte block by fbv. The block holds the fourteen controls
        /// fby binds, which run from offset 136 to 1280 at 88 bytes each.
        /// </summary>
        internal static unsafe CObject* fbs()
        {
            CVolumenConfigurarTransporte4 *Ptr = (CVolumenConfigurarTransporte4 *)@new(1376u);
            bool constructed = false;
            CVolumenConfigurarTransporte4 *result;
            try
            {
                result = Ptr != null ? fbv(Ptr) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Crt.delete), (void*)Ptr);
                }
            }
            return (CObject *)result;
        }

        internal static unsafe CRuntimeClass* fbt()
            => Mfc.CPropertyPage_GetThisClass();

        /// <summary>
        /// The control IDs are not in ascending order; the pairing comes from position, with 15313
        /// at offset 136, 15311 at 224, and so on. Reordering these lines would attach a different
        /// dialog control to each member.
        /// </summary>
        internal static unsafe void fby(
            CVolumenConfigurarTransporte4 *parameters_This,
            CDataExchange *pDX)
        {
            DDX_Control(pDX, 15313, (CWnd *)((nint)parameters_This + 136));
            DDX_Control(pDX, 15311, (CWnd *)((nint)parameters_This + 224));
            DDX_Control(pDX, 15309, (CWnd *)((nint)parameters_This + 312));
            DDX_Control(pDX, 15312, (CWnd *)((nint)parameters_This + 400));
            DDX_Control(pDX, 15310, (CWnd *)((nint)parameters_This + 488));
            DDX_Control(pDX, 15308, (CWnd *)((nint)parameters_This + 576));
            DDX_Control(pDX, 15307, (CWnd *)((nint)parameters_This + 664));
            DDX_Control(pDX, 15152, (CWnd *)((nint)parameters_This + 752));
            DDX_Control(pDX, 15172, (CWnd *)((nint)parameters_This + 840));
            DDX_Control(pDX, 15147, (CWnd *)((nint)parameters_This + 928));
            DDX_Control(pDX, 15165, (CWnd *)((nint)parameters_This + 1016));
            DDX_Control(pDX, 15141, (CWnd *)((nint)parameters_This + 1104));
            DDX_Control(pDX, 15158, (CWnd *)((nint)parameters_This + 1192));
            DDX_Control(pDX, 15138, (CWnd *)((nint)parameters_This + 1280));
        }

        internal static unsafe AFX_MSGMAP* fbz(
            CVolumenConfigurarTransporte4 *parameters_This)
        {
            return fca();
        }

        /// <summary>
        /// Forwards OK handling to CPropertyPage without extra work.
        /// </summary>
        internal static unsafe void fcc(CVolumenConfigurarTransporte4 *parameters_This)
        {
            Mfc.CPropertyPage_OnOK((CPropertyPage *)parameters_This);
        }

        /// <summary>
        /// Guarded construction of a 224-byte block by fek.
        /// </summary>
        internal static unsafe CObject* feh()
        {
            CVolumenConfigurarTransporte5 *Ptr = (CVolumenConfigurarTransporte5 *)@new(224u);
            bool constructed = false;
            CVolumenConfigurarTransporte5 *result;
            try
            {
                result = Ptr != null ? fek(Ptr) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Crt.delete), (void*)Ptr);
                }
            }
            return (CObject *)result;
        }

        internal static unsafe CRuntimeClass* fei()
            => Mfc.CPropertyPage_GetThisClass();

        /// <summary>
        /// Binds control 12530 to offset 136, the same ID and offset that ezo uses.
        /// </summary>
        internal static unsafe void fen(
            CVolumenConfigurarTransporte5 *parameters_This,
            CDataExchange *pDX)
        {
            DDX_Control(pDX, 12530, (CWnd *)((nint)parameters_This + 136));
        }

        internal static unsafe AFX_MSGMAP* feo(
            CVolumenConfigurarTransporte5 *parameters_This)
        {
            return fep();
        }

        /// <summary>
        /// Empty data exchange for the statistics dialog.
        /// </summary>
        internal static unsafe void fex(CVolumenEstadisticasDlg *_This, CDataExchange *pDX)
        {
        }

        internal static unsafe AFX_MSGMAP* fey(
            CVolumenEstadisticasDlg *_This)
        {
            return fez();
        }

        /// <summary>
        /// Frees the series list before the dialog cancels. The list head is stored as a 32-bit int
        /// at offset 392, and each node holds its successor at offset 8. An empty list, meaning a
        /// zero head, skips the loop entirely.
        /// </summary>
        internal static unsafe void ffe(CVolumenEstadisticasDlg *_This)
        {
            _SERIES *Current = (_SERIES*)*(int*)((nint)_This + 392);
            if (Current != null)
            {
                _SERIES *Next;
                do
                {
                    // The successor is read before the node is deleted, because the node's memory
                    // cannot be read after delete.
                    Next = (_SERIES*)*(int*)((nint)Current + 8);
                    // fsp runs on the node, viewed as a CGraphSeries, while it is still allocated;
                    // delete then frees the block.
                    fsp((CGraphSeries *)Current);
                    delete((void *)Current);
                    Current = Next;
                }
                while (Next != null);
            }

            *(int*)((nint)_This + 392) = 0;
            // The head was zeroed just above, before cancelling, so nothing is left pointing at
            // freed nodes. A repeated call finds an empty list and only cancels.
            Mfc.CDialog_OnCancel((CDialog *)_This);
        }

        internal static unsafe AFX_MSGMAP* fgb(CGraficoLongitudinal *parameters_This)
            => fgc();

        /// <summary>
        /// Passes the int at offset 4 of cb to Win32 SetPixel as the device-context handle. It
        /// returns SetPixel's result: the colour actually painted, which can differ from crColor,
        /// or -1 on failure.
        /// </summary>
        internal static unsafe uint fgi(CDC *cb, int x, int y, uint crColor)
        {
            return SetPixel(*(int *)((nint)cb + 4), x, y, crColor);
        }

        /// <summary>
        /// Registers fgl with _atexit_m so that it runs at exit; each call adds another
        /// registration.
        /// </summary>
        internal static unsafe void fgk()
        {
            _atexit_m((delegate*<void>)(&fgl));
        }

        internal static unsafe AFX_MSGMAP* fgt(CGraficoMDT *parameters_This)
            => fgu();

        /// <summary>
        /// Widens a bounding box to include a point whose x is at punto[0] and y at punto+8. Box
        /// fields: min x at 128, max x at 136, min y at 144, max y at 152. Example: with x in
        /// [0,10], y in [0,5] and point (12,-1), max x becomes 12 and min y becomes -1. The box
        /// only ever grows, so it must be seeded first. A NaN coordinate fails every comparison and
        /// changes nothing. The method always returns true.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool fhf(
            CGraficoPlanta *parameters_This,
            double *punto)
        {
            if (*punto < *(double *)((nint)parameters_This + 128))
                *(double *)((nint)parameters_This + 128) = *punto;
            if (*(double *)((nint)punto + 8) > *(double *)((nint)parameters_This + 152))
                *(double *)((nint)parameters_This + 152) = *(double *)((nint)punto + 8);
            if (*(double *)((nint)punto + 8) < *(double *)((nint)parameters_This + 144))
                *(double *)((nint)parameters_This + 144) = *(double *)((nint)punto + 8);
            if (*punto > *(double *)((nint)parameters_This + 136))
                *(double *)((nint)parameters_This + 136) = *punto;
            return true;
        }

        internal static unsafe AFX_MSGMAP* fhi(
            CGraficoPlanta *parameters_This)
        {
            return fhj();
        }

        internal static unsafe AFX_MSGMAP* fho(
            CGraficoSeccionTipo *parameters_This)
        {
            return fhp();
        }

        /// <summary>
        /// Runs fib on five pointer slots starting at offset 1496, fid on four entries starting at
        /// 1156, then fic on the slot at 1516.
        /// </summary>
        internal static unsafe void fie(CSeccionTipo *parameters_This)
        {
            uint intervalosLeft;
            CSeccionTipo *intervaloSlot;
            uint tramosLeft;
            CSeccionTipo *tramoSlot;

            tramoSlot = (CSeccionTipo *)((nint)parameters_This + 1496);
            tramosLeft = 5;
            do
            {
                fib(parameters_This, (_TRAMOS **)tramoSlot);
                // Tramo slots are 4 bytes apart, so the loop visits 1496, 1500, 1504, 1508 and
                // 1512. The next slot, 1516, is the one fic receives.
                tramoSlot = (CSeccionTipo *)((nint)tramoSlot + 4);
                --tramosLeft;
            }
            while (tramosLeft > 0);
            intervaloSlot = (CSeccionTipo *)((nint)parameters_This + 1156);
            intervalosLeft = 4;
            do
            {
                fid(parameters_This, (_INTERVALO **)intervaloSlot);
                // Intervalo entries are 48 bytes apart, so the loop visits 1156, 1204, 1252 and
                // 1300.
                intervaloSlot = (CSeccionTipo *)((nint)intervaloSlot + 48);
                --intervalosLeft;
            }
            while (intervalosLeft > 0);
            fic(parameters_This, (_PERALTES **)((nint)parameters_This + 1516));
        }

        internal static unsafe AFX_MSGMAP* fin(CCuadroColor *parameters_This)
            => fio();

        internal static unsafe AFX_MSGMAP* fit(CCuadroColorRGB *parameters_This)
            => fiu();

        /// <summary>
        /// Point constructor: stores x at offset 0 and y at offset 4, then returns the same pointer
        /// so calls can be chained.
        /// </summary>
        internal static unsafe CPoint* esw(CPoint *parameters_This, int initX, int initY)
        {
            *(int *)(nint)parameters_This = initX;
            *(int *)((nint)parameters_This + 4) = initY;
            return parameters_This;
        }

        /// <summary>
        /// Lightens a COLORREF laid out as 0x00BBGGRR by adding byIncreaseVal to each channel. A
        /// channel whose sum would pass 255 is left unchanged rather than clamped. Example:
        /// 0x000080F0 with 51 gives red 240+51=291, which is too large so it stays 240; green 128
        /// becomes 179; blue 0 becomes 51. The result is 0x0033B3F0.
        /// </summary>
        internal static unsafe uint fix(CMacSliderCtrl *parameters_This, uint crColor, byte byIncreaseVal)
        {
            byte blue;
            byte green;
            byte red = (byte)crColor;
            green = (byte)((uint)(ushort)crColor >> 8);
            blue = (byte)(crColor >> 16);
            int blueSum, greenSum;
            int redSum = byIncreaseVal + red;
            if (redSum <= 255)
                red = (byte)redSum;
            greenSum = byIncreaseVal + green;
            if (greenSum <= 255)
                green = (byte)greenSum;
            blueSum = byIncreaseVal + blue;
            if (blueSum <= 255)
                blue = (byte)blueSum;
            // Repacks the channels as blue<<16 | green<<8 | red, so any top byte of the input is
            // dropped and the result's top byte is zero.
            return ((uint)blue << 8 | green) << 8 | red;
        }

        /// <summary>
        /// Darkens each channel by byReduceVal. A channel smaller than byReduceVal is left as it
        /// is, not set to zero. Example: 0x00102080 with 51 gives red 128 becoming 77, green 32
        /// staying 32 and blue 16 staying 16, for a result of 0x0010204D.
        /// </summary>
        internal static unsafe uint fiy(CMacSliderCtrl *parameters_This, uint crColor, byte byReduceVal)
        {
            byte blue;
            byte green;
            byte red = (byte)crColor;
            green = (byte)((uint)(ushort)crColor >> 8);
            blue = (byte)(crColor >> 16);
            if ((uint)red >= (uint)byReduceVal)
                red = (byte)((uint)red - (uint)byReduceVal);
            if ((uint)green >= (uint)byReduceVal)
                green = (byte)((uint)green - (uint)byReduceVal);
            if ((uint)blue >= (uint)byReduceVal)
                blue = (byte)((uint)blue - (uint)byReduceVal);
            return ((uint)blue << 8 | green) << 8 | red;
        }

        internal static unsafe AFX_MSGMAP* fjc(CMacSliderCtrl *parameters_This)
            => fjd();

        /// <summary>
        /// Derives the slider palette from the base colour at offset 156. It stores one lighter
        /// step at 160, two at 164, one darker step at 168 and two at 172, each step being 51.
        /// Because fix and fiy skip channels that would overflow or underflow, a second step can
        /// leave a channel as it was. For example, a channel of 200 lightens to 251 and then stays
        /// at 251.
        /// </summary>
        internal static unsafe void fji(CMacSliderCtrl *parameters_This)
        {
            byte shadowBlue, shadowGreen, shadowRed;
            uint darkShadowColor, shadowColor, faceColor;
            byte faceBlue, faceGreen, faceRed;
            uint sliderDark, sliderLight;

            uint sliderColor = (uint)(*(int *)((nint)parameters_This + 156));
            sliderLight = fix(parameters_This, sliderColor, 51);
            *(int *)((nint)parameters_This + 160) = (int)sliderLight;
            *(int *)((nint)parameters_This + 164) = (int)fix(parameters_This, sliderLight, 51);
            sliderDark = fiy(parameters_This, sliderColor, 51);
            *(int *)((nint)parameters_This + 168) = (int)sliderDark;
            *(int *)((nint)parameters_This + 172) = (int)fiy(parameters_This, sliderDark, 51);
            *(int *)((nint)parameters_This + 184) = (int)GetSysColor(20);
            // For Win32 GetSysColor, index 15 is COLOR_BTNFACE, 16 is COLOR_BTNSHADOW and 21 is
            // COLOR_3DDKSHADOW. The colour stored at offset 184 just above used index 20,
            // COLOR_BTNHIGHLIGHT.
            faceColor = GetSysColor(15);
            shadowColor = GetSysColor(16);
            darkShadowColor = GetSysColor(21);
            faceRed = (byte)faceColor;
            shadowRed = (byte)shadowColor;
            faceGreen = (byte)((uint)(ushort)faceColor >> 8);
            shadowGreen = (byte)((uint)(ushort)shadowColor >> 8);
            faceBlue = (byte)(faceColor >> 16);
            // Offset 180 receives the per-channel midpoint between face and shadow, and offset 176
            // the midpoint between shadow and dark shadow. Each is computed on ints as ((b - a) >>
            // 1) + a. Example: face 240 and shadow 160 give (-80>>1) + 240 = 200. The arithmetic
            // shift rounds odd negative differences down, so 240 and 161 give -40 + 240 = 200.
            shadowBlue = (byte)(shadowColor >> 16);
            *(int *)((nint)parameters_This + 180) =
                ((byte)((shadowBlue - faceBlue >> 1) + faceBlue) << 8
                 | (byte)((shadowGreen - faceGreen >> 1) + faceGreen)) << 8
                | (byte)((shadowRed - faceRed >> 1) + faceRed);
            *(int *)((nint)parameters_This + 176) =
                ((byte)(((byte)(darkShadowColor >> 16) - shadowBlue >> 1) + shadowBlue) << 8
                 | (byte)(((byte)((ushort)darkShadowColor >> 8) - shadowGreen >> 1) + shadowGreen)) << 8
                | (byte)(((byte)darkShadowColor - shadowRed >> 1) + shadowRed);
        }

        /// <summary>
        /// Runs fjk first, then creates eight solid, 1-pixel pens (CreatePen style 0, width 1) from
        /// the colour slots at 156 to 184. Each pen is attached to a GDI object member between
        /// offsets 84 and 140. The slots from 160 upward are the ones fji fills, so they must
        /// already hold computed colours when this runs.
        /// </summary>
        internal static unsafe void fjj(CMacSliderCtrl *parameters_This)
        {
            fjk(parameters_This);
            uint buttonLightColor, buttonBottomRightColor, buttonTopLeftDarkColor, arrowDarkerColor, arrowDarkColor, sliderColor, sliderLighterColor;

            uint sliderLightColor = (uint)(*(int *)((nint)parameters_This + 160));
            // The mapping is not in offset order. The colour at 160 goes to the pen member at 92,
            // 164 to 100, and the base colour at 156 to 84. Attaching passes ownership of the pen
            // handle to the MFC GDI object.
            Mfc.CGdiObject_Attach((CGdiObject *)((nint)parameters_This + 92), (void *)CreatePen(0, 1, sliderLightColor));
            sliderLighterColor = (uint)(*(int *)((nint)parameters_This + 164));
            Mfc.CGdiObject_Attach((CGdiObject *)((nint)parameters_This + 100), (void *)CreatePen(0, 1, sliderLighterColor));
            sliderColor = (uint)(*(int *)((nint)parameters_This + 156));
            Mfc.CGdiObject_Attach((CGdiObject *)((nint)parameters_This + 84), (void *)CreatePen(0, 1, sliderColor));
            arrowDarkColor = (uint)(*(int *)((nint)parameters_This + 168));
            Mfc.CGdiObject_Attach((CGdiObject *)((nint)parameters_This + 108), (void *)CreatePen(0, 1, arrowDarkColor));
            arrowDarkerColor = (uint)(*(int *)((nint)parameters_This + 172));
            Mfc.CGdiObject_Attach((CGdiObject *)((nint)parameters_This + 116), (void *)CreatePen(0, 1, arrowDarkerColor));
            buttonTopLeftDarkColor = (uint)(*(int *)((nint)parameters_This + 176));
            Mfc.CGdiObject_Attach((CGdiObject *)((nint)parameters_This + 124), (void *)CreatePen(0, 1, buttonTopLeftDarkColor));
            buttonBottomRightColor = (uint)(*(int *)((nint)parameters_This + 180));
            Mfc.CGdiObject_Attach((CGdiObject *)((nint)parameters_This + 132), (void *)CreatePen(0, 1, buttonBottomRightColor));
            buttonLightColor = (uint)(*(int *)((nint)parameters_This + 184));
            Mfc.CGdiObject_Attach((CGdiObject *)((nint)parameters_This + 140), (void *)CreatePen(0, 1, buttonLightColor));
        }
    }
