using System;
using CrtImplementationDetails;
using Microsoft.VisualC.MFC;
using Transversales;

// The property sheets' constructors, which the code lacks, and their commands: the sheet record (zeroed),
// CPropertySheet's constructor and the sheet's class (its map; CPropertySheet's OnInitDialog / OnOK), its pages
// constructed in place by their own constructors (Module1.DialogMessageMaps.cs) at the offsets the sheet's code passes to AddPage,
// then the code's own AddPage function (DibujarTransversalesAddPages). CDibujarTransversales' offsets leave room for
// its pages in the order of their classes in the code (General 228 bytes at 176, Grid 144 at 404, Guitarra 152 at
// 552, Hoja 144 at 704, Transversal1 152 at 848, Volumen 232 at 1000). CVolumenConfigurar and
// CVolumenConfigurarTransporte's code adds no page: their numbered pages follow each other after the sheet (8-aligned)
// and are added in number order. A page's OnOK from the code (eyp, eze, fcc) joins its class.
internal unsafe partial class Module1
{
    static int claseVolumenConfigurar, claseVolumenConfigurarTransporte, claseDibujarTransversales;

    /// <summary>The sheet record from the low heap, zeroed, CPropertySheet's constructor, the sheet's class at offset 0.</summary>
    static T* NuevaHoja<T>(ref int clase, string nombre, void* getMessageMap) where T : unmanaged
    {
        T* h = (T*)malloc((uint)sizeof(T));
        Crt.memset(h, 0, (uint)sizeof(T));
        Mfc.CPropertySheet_Construct((CPropertySheet*)h, null);
        if (clase == 0) clase = Mfc.RegisterClass(Mfc.SheetClass(nombre, getMessageMap));
        *(int*)h = clase;
        return h;
    }

    static void Anadir(void* hoja, params int[] offsets)
    {
        foreach (int offset in offsets) PropertySheetAddPage((CPropertySheet*)hoja, (CPropertyPage*)((byte*)hoja + offset));
    }

    /// <summary>CVolumenConfigurar: pages 1-6 at 176, 320, 536, 680, 2768, 4856.</summary>
    internal static CVolumenConfigurar* NuevoVolumenConfigurar()
    {
        var h = NuevaHoja<CVolumenConfigurar>(ref claseVolumenConfigurar, "CVolumenConfigurar", (delegate*<CVolumenConfigurar*, AFX_MSGMAP*>)&ews);
        byte* b = (byte*)h;
        ewz((CVolumenConfigurar1*)(b + 176));
        exl((CVolumenConfigurar2*)(b + 320));
        exw((CVolumenConfigurar3*)(b + 536));
        Mfc.ClassOf(eyi((CVolumenConfigurar4*)(b + 680))).OnOK = (delegate*<CVolumenConfigurar4*, void>)&eyp;
        Mfc.ClassOf(eyx((CVolumenConfigurar5*)(b + 2768))).OnOK = (delegate*<CVolumenConfigurar5*, void>)&eze;
        ezl((CVolumenConfigurar6*)(b + 4856));
        Anadir(h, 176, 320, 536, 680, 2768, 4856);
        return h;
    }

    /// <summary>CVolumenConfigurarTransporte: pages 1-5 at 176, 416, 632, 776, 2152.</summary>
    internal static CVolumenConfigurarTransporte* NuevoVolumenConfigurarTransporte()
    {
        var h = NuevaHoja<CVolumenConfigurarTransporte>(ref claseVolumenConfigurarTransporte, "CVolumenConfigurarTransporte", (delegate*<CVolumenConfigurarTransporte*, AFX_MSGMAP*>)&fac);
        byte* b = (byte*)h;
        fah((CVolumenConfigurarTransporte1*)(b + 176));
        fas((CVolumenConfigurarTransporte2*)(b + 416));
        fbd((CVolumenConfigurarTransporte3*)(b + 632));
        Mfc.ClassOf(fbv((CVolumenConfigurarTransporte4*)(b + 776))).OnOK = (delegate*<CVolumenConfigurarTransporte4*, void>)&fcc;
        fek((CVolumenConfigurarTransporte5*)(b + 2152));
        Anadir(h, 176, 416, 632, 776, 2152);
        return h;
    }

    /// <summary>CDibujarTransversales: its six pages, then its own AddPage function.</summary>
    internal static CDibujarTransversales* NuevoDibujarTransversales()
    {
        var h = NuevaHoja<CDibujarTransversales>(ref claseDibujarTransversales, "CDibujarTransversales", (delegate*<CDibujarTransversales*, AFX_MSGMAP*>)&DibujarTransversalesGetMessageMap);
        byte* b = (byte*)h;
        ConstructDibujarGeneral((CDibujarGeneral*)(b + 176));
        ConstructDibujarGrid((CDibujarGrid*)(b + 404));
        ConstructDibujarGuitarra((CDibujarGuitarra*)(b + 552));
        ConstructDibujarHoja((CDibujarHoja*)(b + 704));
        ConstructDibujarTransversal1((CDibujarTransversal1*)(b + 848));
        ConstructDibujarVolumen((CDibujarVolumen*)(b + 1000));
        DibujarTransversalesAddPages(h);
        return h;
    }

    /// <summary>Registers a sheet's command (named like the dialogs').</summary>
    static void Hoja(Type tipo, delegate*<void> comando)
    {
        string nombre = NombreComando(tipo);
        Cad.acedRegCmds.addCommand(GrupoComandos, nombre, nombre, AcEdCommandStack.ACRX_CMD_MODAL, comando);
    }

    /// <summary>A sheet command's work: runs the sheet modal, then destroys it.</summary>
    static void AbrirHoja<T>(T* h) where T : unmanaged
    {
        ultimoResultado = Mfc.CPropertySheet_DoModal((CPropertySheet*)h);
        Mfc.CDialog_Destruct((CDialog*)h);
        free(h);
    }

    static void ComandoVolumenConfigurar() => AbrirHoja(NuevoVolumenConfigurar());
    static void ComandoVolumenConfigurarTransporte() => AbrirHoja(NuevoVolumenConfigurarTransporte());
    static void ComandoDibujarTransversales() => AbrirHoja(NuevoDibujarTransversales());
}
