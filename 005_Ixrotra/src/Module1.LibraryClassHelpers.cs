/*
 * Helper routines for a CAD add-in's native classes, mostly working on raw struct pointers at
 * fixed byte offsets. Many walk singly linked lists whose heads and links are 32-bit int slots:
 * some free all nodes and zero the head, others count nodes, find the tail or the next free
 * number. The CGeoUTM routines read the ellipsoid constants that olw stores, so olw must run
 * before they convert geographic coordinates to UTM grid values, point scale factor and 3D
 * Cartesian points. oqm tests a point against a polygon, and the rest are MFC data exchange,
 * runtime-class and message-map hooks, CAD entity overrides and struct initializers.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1 {
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool oif(CVolumen* self, _MOVIDO** buffer) {
        _MOVIDO* moviment;
        _MOVIDO* sseg;
        // Heads and links are held as 32-bit int slots, so each pointer is read and written
        // through an int cast.
        moviment = ((_MOVIDO*)*(int*)buffer);
        while (moviment != null) {
            // The link at offset 16 is saved before free, because the node's memory cannot be read
            // afterwards.
            sseg = ((_MOVIDO*)*(int*)((nint)moviment + 16));
            free((void*)moviment);
            moviment = sseg;
        }
        *(int*)buffer = 0;
        return true;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool oif(CVolumen* self, _TRANSPORTE** buffer) {
        _TRANSPORTE* moviment;
        _TRANSPORTE* sseg;
        moviment = ((_TRANSPORTE*)*(int*)buffer);
        while (moviment != null) {
            sseg = ((_TRANSPORTE*)*(int*)((nint)moviment + 48));
            oif(self, (_MOVIDO**)((nint)moviment + 40));
            oif(self, (_MOVIDO**)((nint)moviment + 44));
            free((void*)moviment);
            moviment = sseg;
        }
        *(int*)buffer = 0;
        return true;
    }
    /// <summary>
    /// oix and oiy have empty bodies, so these reactor callbacks take no action.
    /// </summary>
    internal static unsafe void oix(AcRxEventReactor* self) {
    }
    internal static unsafe void oiy(AcEditorReactor* self) {
    }
    /// <summary>
    /// Copies the field data of origen into self and returns self, like an assignment operator. It
    /// copies four null-terminated strings at offsets 8, 38, 297 and 553, single bytes at 294 to
    /// 296, doubles at 816 to 832 and ints at 840 to 848. Bytes 0 to 7 and the list link at 852 are
    /// not copied, so self keeps its own place in whatever list holds it.
    /// </summary>
    internal static unsafe CCodigo* okf(CCodigo* self, CCodigo* origen) {
        CCodigo* obnew;
        CCodigo* obsource;
        CCodigo* origen2;
        CCodigo* destino2;
        CCodigo* origen3;
        CCodigo* destino3;
        CCodigo* origen4;
        CCodigo* destino4;
        obsource = (CCodigo*)((nint)origen + 8);
        obnew = (CCodigo*)((nint)self + 8);
        sbyte temp_e, temp_x, temp_y, temp_z;
        // Each string is copied byte by byte including its terminating zero, with no length limit.
        // The source must therefore fit the room before the next field: 30 bytes at 8, 256 at 38
        // and 297, and 263 at 553.
        do {
            temp_z = *(sbyte*)obsource;
            *(sbyte*)obnew = temp_z;
            obsource = (CCodigo*)((nint)obsource + 1);
            obnew = (CCodigo*)((nint)obnew + 1);
        } while (temp_z != 0);
        origen2 = (CCodigo*)((nint)origen + 38);
        destino2 = (CCodigo*)((nint)self + 38);
        do {
            temp_y = *(sbyte*)origen2;
            *(sbyte*)destino2 = temp_y;
            origen2 = (CCodigo*)((nint)origen2 + 1);
            destino2 = (CCodigo*)((nint)destino2 + 1);
        } while (temp_y != 0);
        *(sbyte*)((nint)self + 294) = *(sbyte*)((nint)origen + 294);
        *(sbyte*)((nint)self + 295) = *(sbyte*)((nint)origen + 295);
        *(sbyte*)((nint)self + 296) = *(sbyte*)((nint)origen + 296);
        origen3 = (CCodigo*)((nint)origen + 297);
        destino3 = (CCodigo*)((nint)self + 297);
        do {
            temp_x = *(sbyte*)origen3;
            *(sbyte*)destino3 = temp_x;
            origen3 = (CCodigo*)((nint)origen3 + 1);
            destino3 = (CCodigo*)((nint)destino3 + 1);
        } while (temp_x != 0);
        origen4 = (CCodigo*)((nint)origen + 553);
        destino4 = (CCodigo*)((nint)self + 553);
        do {
            temp_e = *(sbyte*)origen4;
            *(sbyte*)destino4 = temp_e;
            origen4 = (CCodigo*)((nint)origen4 + 1);
            destino4 = (CCodigo*)((nint)destino4 + 1);
        } while (temp_e != 0);
        *(double*)((nint)self + 816) = *(double*)((nint)origen + 816);
        *(double*)((nint)self + 824) = *(double*)((nint)origen + 824);
        *(double*)((nint)self + 832) = *(double*)((nint)origen + 832);
        *(int*)((nint)self + 840) = *(int*)((nint)origen + 840);
        *(int*)((nint)self + 844) = *(int*)((nint)origen + 844);
        *(int*)((nint)self + 848) = *(int*)((nint)origen + 848);
        return self;
    }
    /// <summary>
    /// Counts the CCodigo nodes in the list headed at self+4 by following the link at offset 852.
    /// An empty list gives 0.
    /// </summary>
    internal static unsafe int okn(CEditorCodigos* self) {
        CCodigo* moviment;
        int i;
        i = 0;
        moviment = ((CCodigo*)*(int*)((nint)self + 4));
        while (moviment != null) {
            moviment = ((CCodigo*)*(int*)((nint)moviment + 852));
            i = i + 1;
        }
        return i;
    }
    /// <summary>
    /// Returns the last node of the same list by following links until one is 0, or null when the
    /// head is 0.
    /// </summary>
    internal static unsafe CCodigo* oko(CEditorCodigos* self) {
        CCodigo* moviment;
        if (*(int*)((nint)self + 4) == 0) {
            return null;
        }
        moviment = ((CCodigo*)*(int*)((nint)self + 4));
        while (*(int*)((nint)moviment + 852) != 0) {
            moviment = ((CCodigo*)*(int*)((nint)moviment + 852));
        }
        return moviment;
    }
    /// <summary>
    /// Gives one more than the largest int at offset 848 over the list. Starting n at -1 makes an
    /// empty list return 0, and nodes numbered 3 and 7 give 8. Gaps are not reused. Because okf
    /// copies offset 848, a copied node carries its source's number.
    /// </summary>
    internal static unsafe int okp(CEditorCodigos* self) {
        CCodigo* moviment;
        int n;
        n = -1;
        moviment = ((CCodigo*)*(int*)((nint)self + 4));
        while (moviment != null) {
            if (*(int*)((nint)moviment + 848) > n) {
                n = *(int*)((nint)moviment + 848);
            }
            moviment = ((CCodigo*)*(int*)((nint)moviment + 852));
        }
        return n + 1;
    }
    /// <summary>
    /// Returns MFC's CDialog runtime class as this dialog's class information.
    /// </summary>
    internal static unsafe CRuntimeClass* olf() {
        return Mfc.CDialog_GetThisClass();
    }
    /// <summary>
    /// Binds five controls by resource ID to the control objects embedded at offsets 116 to 484,
    /// each 92 bytes apart. It then exchanges the int at 576 with a control, and DDV_MinMaxInt
    /// accepts only 0 to 255. Validation comes after the exchange because it checks the value
    /// DDX_Text has just stored.
    /// </summary>
    internal static unsafe void olk(CLibSeleccionarColorDlg* self, CDataExchange* pDX) {
        DDX_Control(pDX, 51161, (CWnd*)((nint)self + 116));
        DDX_Control(pDX, 51162, (CWnd*)((nint)self + 208));
        DDX_Control(pDX, 51165, (CWnd*)((nint)self + 300));
        DDX_Control(pDX, 51164, (CWnd*)((nint)self + 392));
        DDX_Control(pDX, 51163, (CWnd*)((nint)self + 484));
        DDX_Text(pDX, 51240, (int*)((nint)self + 576));
        DDV_MinMaxInt(pDX, *(int*)((nint)self + 576), 0, 255);
    }
    internal static unsafe AFX_MSGMAP* oll(CLibSeleccionarColorDlg* self) {
        return olm();
    }
    /// <summary>
    /// Stores the semi-major axis at 16, semi-minor axis at 56 and flattening at 24. When hayford
    /// is true these are a = 6378388 m and f = 1/297; otherwise a = 6378137 m and f about
    /// 1/298.257. It then derives the first eccentricity e = sqrt(f(2 - f)) at 32 and the second
    /// eccentricity e' = sqrt(e^2 / (1 - e^2)) at 40. For f = 1/297 this gives e^2 ≈ 0.0067227 and
    /// e'^2 ≈ 0.0067682.
    /// </summary>
    internal static unsafe void olw(CGeoUTM* self, [MarshalAs(UnmanagedType.U1)] bool hayford) {
        if (hayford) {
            *(double*)((nint)self + 16) = 6.378388e+06;
            *(double*)((nint)self + 56) = 6.356911946e+06;
            *(double*)((nint)self + 24) = 0.003367003367003367;
        } else {
            *(double*)((nint)self + 16) = 6.378137e+06;
            *(double*)((nint)self + 56) = 6.356752314e+06;
            *(double*)((nint)self + 24) = 0.0033528106647474805;
        }
        *(double*)((nint)self + 32) = Math.Sqrt(*(double*)((nint)self + 24) * (2d - *(double*)((nint)self + 24)));
        double excentricidad = *(double*)((nint)self + 32);
        double excentricidad2 = nuz(excentricidad, 2);
        *(double*)((nint)self + 40) = Math.Sqrt(excentricidad2 / (1d - nuz(excentricidad, 2)));
    }
    /// <summary>
    /// Returns the meridian arc length from the equator to the latitude, multiplied by the factor
    /// at offset 8. It uses the series in e up to e^6, with A = 1 + 3/4 e^2 + 45/64 e^4 + 175/256
    /// e^6 and B, C, D built likewise. The linear term takes degrees, converted with pi as
    /// 2·acos(0), and the sine terms take radians, so both arguments must describe the same
    /// latitude.
    /// </summary>
    internal static unsafe double olx(CGeoUTM* self, double latitudGrados, double latitudRadianes) {
        double excentricidad = *(double*)((nint)self + 32);
        double semiEje = *(double*)((nint)self + 16);
        double coefA = 1d + 0.75 * nuz(excentricidad, 2) + 0.703125 * nuz(excentricidad, 4) + 0.68359375 * nuz(excentricidad, 6);
        double coefB = 0.75 * nuz(excentricidad, 2) + 0.9375 * nuz(excentricidad, 4) + 1.025390625 * nuz(excentricidad, 6);
        double coefC = 0.234375 * nuz(excentricidad, 4) + 0.41015625 * nuz(excentricidad, 6);
        double coefD = 0.068359375 * nuz(excentricidad, 6);
        double terminoA = coefA * semiEje * (1d - nuz(excentricidad, 2));
        double terminoB = coefB / 2d * semiEje * (1d - nuz(excentricidad, 2));
        double terminoC = coefC / 4d * semiEje * (1d - nuz(excentricidad, 2));
        double terminoD = coefD / 6d * semiEje * (1d - nuz(excentricidad, 2));
        double arco = terminoA * (latitudGrados * (Math.Acos(0d) * 2d) / 180d) - terminoB * Math.Sin(2d * latitudRadianes) + terminoC * Math.Sin(4d * latitudRadianes) - terminoD * Math.Sin(6d * latitudRadianes);
        return *(double*)((nint)self + 8) * arco;
    }
    /// <summary>
    /// Returns the 6-degree zone for longitude M in degrees; self is unused. The cast truncates
    /// toward zero, so negative longitudes add 30 instead of 31. For example, M = 2 gives 0 + 31 =
    /// 31, M = -3.7 gives 0 + 30 = 30, and M = -8 gives -1 + 30 = 29.
    /// </summary>
    internal static unsafe short olz(CGeoUTM* self, double M) {
        int huso;
        if (M >= 0d) {
            huso = (short)(int)(M / 6d) + 31;
        } else {
            huso = (short)(int)(M / 6d) + 30;
        }
        return (short)huso;
    }
    /// <summary>
    /// Converts latitude L and longitude M in degrees to grid values. The zone is computed as in
    /// olz unless forzar is set, in which case the incoming *uso is used; either way the zone used
    /// is written back to *uso. ye gets the meridian arc plus the even terms in p, and xn gets the
    /// odd terms plus 500000. The factors at offsets 8 and 48 must already be set along with olw's
    /// constants.
    /// </summary>
    internal static unsafe void oma(CGeoUTM* self, double L, double M, double* xn, double* ye, short* uso, [MarshalAs(UnmanagedType.U1)] bool forzar) {
        double latitud = L * (Math.Acos(0d) * 2d) / 180d;
        double huso;
        if (M >= 0d) {
            huso = (short)(int)(M / 6d) + 31d;
        } else {
            huso = (short)(int)(M / 6d) + 30d;
        }
        if (forzar) {
            huso = *uso;
        }
        *uso = (short)(int)huso;
        // The longitude is made relative to the zone's central meridian, (huso - 30)·6 - 3
        // degrees, and converted to arc seconds, with p in units of 10000 seconds. In zone 30 with
        // M = -1.5, the offset is 1.5 degrees, or 5400 seconds, so p = 0.54.
        M = M - ((huso - 30d) * 6d - 3d);
        M = M * 3600d;
        double p = M * 0.0001;
        // eta^2 = e'^2·cos^2(lat) and nu = a / sqrt(1 - e^2·sin^2(lat)), the prime-vertical radius
        // of curvature, feed every series term below.
        double eta = *(double*)((nint)self + 40) * Math.Cos(latitud);
        double excentricidad = *(double*)((nint)self + 32);
        double nu = *(double*)((nint)self + 16) / Math.Sqrt(1d - nuz(excentricidad, 2) * nuz(Math.Sin(latitud), 2));
        double arco = olx(self, L, latitud);
        double escala = *(double*)((nint)self + 8);
        double seno1 = *(double*)((nint)self + 48);
        double cosLat = Math.Cos(latitud);
        double tanLat = Math.Tan(latitud);
        // When summed, II and III multiply p^2 and p^4, and IV and V multiply p and p^3, while A6
        // and B5 already contain p^6 and p^5. Each factor 10^(4n) (1e+08 for n = 2, 1e+16 for n =
        // 4, up to 1e+24) undoes the 10^4 scaling of p to the nth power.
        double terminoII = 0.5 * nu * nuz(cosLat, 2) * tanLat * nuz(seno1, 2) * escala * 1e+08;
        double terminoIII = 0.041666666666666664 * nu * Math.Pow(cosLat, 4d) * tanLat * Math.Pow(seno1, 4d) * (5d - nuz(tanLat, 2) + 9d * nuz(eta, 2) + 4d * nuz(eta, 4)) * escala * 1e+16;
        double terminoA6 = 0.001388888888888889 * nuz(p, 6) * nu * nuz(cosLat, 6) * tanLat * nuz(seno1, 6) * (61d - 58d * nuz(tanLat, 2) + nuz(tanLat, 4) + 270d * nuz(eta, 2) - 330d * nuz(tanLat, 2) * nuz(eta, 2)) * escala * 1e+24;
        double terminoIV = nu * cosLat * seno1 * escala * 10000d;
        double terminoV = 0.16666666666666666 * nu * nuz(cosLat, 3) * nuz(seno1, 3) * (1d - nuz(tanLat, 2) + nuz(eta, 2)) * escala * 1e+12;
        double terminoB5 = 0.008333333333333333 * nuz(p, 5) * nu * nuz(cosLat, 5) * nuz(seno1, 5) * (5d - 18d * nuz(tanLat, 2) + nuz(tanLat, 4) + 14d * nuz(eta, 2) - 58d * nuz(tanLat, 2) * nuz(eta, 2)) * escala * 1e+20;
        *ye = arco + terminoII * nuz(p, 2) + terminoIII * nuz(p, 4) + terminoA6;
        *xn = terminoIV * p + terminoV * nuz(p, 3) + terminoB5 + 500000d;
    }
    /// <summary>
    /// Computes the same series and coefficients as olx, written with products and Math.Pow. L is
    /// the latitude in degrees and Lr the same latitude in radians.
    /// </summary>
    internal static unsafe double omc(CGeoUTM* self, double L, double Lr) {
        double excentricidad = *(double*)((nint)self + 32);
        double semiEje = *(double*)((nint)self + 16);
        double coefA = 1d + 0.75 * excentricidad * excentricidad + 0.703125 * Math.Pow(excentricidad, 4d) + 0.68359375 * Math.Pow(excentricidad, 6d);
        double coefB = 0.75 * excentricidad * excentricidad + 0.9375 * Math.Pow(excentricidad, 4d) + 1.025390625 * Math.Pow(excentricidad, 6d);
        double coefC = 0.234375 * Math.Pow(excentricidad, 4d) + 0.41015625 * Math.Pow(excentricidad, 6d);
        double coefD = 0.068359375 * Math.Pow(excentricidad, 6d);
        double terminoA = coefA * semiEje * (1d - excentricidad * excentricidad);
        double terminoB = coefB / 2d * semiEje * (1d - excentricidad * excentricidad);
        double terminoC = coefC / 4d * semiEje * (1d - excentricidad * excentricidad);
        double terminoD = coefD / 6d * semiEje * (1d - excentricidad * excentricidad);
        double arco = terminoA * (L * (Math.Acos(0d) * 2d) / 180d) - terminoB * Math.Sin(2d * Lr) + terminoC * Math.Sin(4d * Lr) - terminoD * Math.Sin(6d * Lr);
        return *(double*)((nint)self + 8) * arco;
    }
    /// <summary>
    /// Returns the point scale factor at grid easting x and northing y. The 500000 is removed from
    /// x first, and the value omd returns for y serves as latitude in radians. The result is k =
    /// k0(1 + H·xa^2 + 0.00003·xa^4), with xa in millions of metres, H = 10^12(1 + eta^2) /
    /// (2·nu^2·k0^2), and k0 the factor at offset 8. For example, x = 600000 gives xa = 0.1.
    /// </summary>
    internal static unsafe double ome(CGeoUTM* self, double x, double y) {
        x = x - 500000d;
        double Lr, xa, H;
        double nu, escala;
        double eta;
        Lr = omd(self, y);
        eta = *(double*)((nint)self + 40) * Math.Cos(Lr);
        nu = *(double*)((nint)self + 16) / Math.Sqrt(1d - *(double*)((nint)self + 32) * *(double*)((nint)self + 32) * Math.Sin(Lr) * Math.Sin(Lr));
        H = 1e+12 * (1d + eta * eta) / (2d * nu * nu * *(double*)((nint)self + 8) * *(double*)((nint)self + 8));
        xa = x * 1e-06;
        escala = *(double*)((nint)self + 8) * (1d + H * xa * xa + 3e-05 * Math.Pow(xa, 4d));
        return escala;
    }
    /// <summary>
    /// Places a point given by latitude L and longitude M in degrees and height zeta in a 3D
    /// Cartesian frame. The radius goes linearly from the semi-major axis at the equator to the
    /// semi-minor at the poles, a - |lat|·(a - b)·2/pi, plus zeta; at latitude 90 it is b + zeta.
    /// Longitude is negated, so RX = r·cos(lat)·sin(-lon), RY = r·cos(lat)·cos(-lon) and RZ =
    /// r·sin(lat), which puts longitude 0 on the +Y axis.
    /// </summary>
    internal static unsafe void omf(CGeoUTM* self, double L, double M, double zeta, double* RX, double* RY, double* RZ) {
        double lonRP, lonrd;
        double radioPlano, radio;
        lonRP = L * (Math.Acos(0d) * 2d) / 180d;
        lonrd = M * (Math.Acos(0d) * 2d) / 180d * -1d;
        radio = *(double*)((nint)self + 16) - Math.Abs(lonRP) * (*(double*)((nint)self + 16) - *(double*)((nint)self + 56)) * 2d / (Math.Acos(0d) * 2d) + zeta;
        *RZ = radio * Math.Sin(lonRP);
        radioPlano = radio * Math.Cos(lonRP);
        *RX = radioPlano * Math.Sin(lonrd);
        *RY = radioPlano * Math.Cos(lonrd);
    }
    /// <summary>
    /// Same computation, written into three consecutive doubles at punto: X, then Y, then Z at
    /// offset 16.
    /// </summary>
    internal static unsafe void omf(CGeoUTM* self, double L, double M, double zeta, double* punto) {
        double lonRP, lonrd;
        double radioPlano, radio;
        lonRP = L * (Math.Acos(0d) * 2d) / 180d;
        lonrd = M * (Math.Acos(0d) * 2d) / 180d * -1d;
        radio = *(double*)((nint)self + 16) - Math.Abs(lonRP) * (*(double*)((nint)self + 16) - *(double*)((nint)self + 56)) * 2d / (Math.Acos(0d) * 2d) + zeta;
        *(double*)((nint)punto + 16) = radio * Math.Sin(lonRP);
        radioPlano = radio * Math.Cos(lonRP);
        *(double*)punto = radioPlano * Math.Sin(lonrd);
        *(double*)((nint)punto + 8) = radioPlano * Math.Cos(lonrd);
    }
    internal static unsafe CRuntimeClass* omg() {
        return Mfc.CDialog_GetThisClass();
    }
    /// <summary>
    /// Empty data exchange: this dialog binds no controls or values.
    /// </summary>
    internal static unsafe void oml(CSepararPuntosIgualesDlg* self, CDataExchange* pDX) {
    }
    internal static unsafe AFX_MSGMAP* omm(CSepararPuntosIgualesDlg* self) {
        return omn();
    }
    /// <summary>
    /// Frees every _ORDEN node of the list in *lista (link at offset 8) and zeroes the head. It
    /// returns 5100 whether or not the list was empty.
    /// </summary>
    internal static unsafe short omw(CEditorDibujarCodigos* self, _ORDEN** lista) {
        _ORDEN* actual;
        _ORDEN* siguiente;
        short resultado;
        actual = ((_ORDEN*)*(int*)lista);
        while (actual != null) {
            siguiente = ((_ORDEN*)*(int*)((nint)actual + 8));
            free((void*)actual);
            actual = siguiente;
        }
        *(int*)lista = 0;
        resultado = 5100;
        return resultado;
    }
    /// <summary>
    /// Frees the _DCOD list headed at self+4, with its link at offset 40. Each node's _ORDEN list
    /// at offset 36 is first released through omw. The head is then zeroed and 5100 returned, as
    /// omw does.
    /// </summary>
    internal static unsafe short omx(CEditorDibujarCodigos* self) {
        _DCOD* actual;
        _DCOD* siguiente;
        short resultado;
        actual = ((_DCOD*)*(int*)((nint)self + 4));
        while (actual != null) {
            siguiente = ((_DCOD*)*(int*)((nint)actual + 40));
            omw(self, (_ORDEN**)((nint)actual + 36));
            free((void*)actual);
            actual = siguiente;
        }
        *(int*)((nint)self + 4) = 0;
        resultado = 5100;
        return resultado;
    }
    /// <summary>
    /// Parses text into H, V and D. H is the leading number, V an optional signed number after it,
    /// and D an optional number after '*'; V defaults to 0 and D to 6. The scan starts at the
    /// second character, so a sign leading H is not taken as the start of V. For example, "2.5-1*4"
    /// gives H 2.5, V -1, D 4; "3*8" gives H 3, V 0, D 8; "7" gives H 7, V 0, D 6. Always returns
    /// true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool oni(CEditorDibujarCodigos* self, sbyte* txt, double* H, double* V, double* D) {
        sbyte* b;
        b = txt;
        b = (sbyte*)((nint)b + 1);
        *V = 0d;
        *H = 0d;
        *D = 6d;
        *H = atof(txt);
        while (*b != 0 && *b != '-' && *b != '+' && *b != '*') {
            b = (sbyte*)((nint)b + 1);
        }
        if (*b != 0) {
            if (*b != '*') {
                *V = atof(b);
                while (*b != 0 && *b != '*') {
                    b = (sbyte*)((nint)b + 1);
                }
                if (*b == '*') {
                    b = (sbyte*)((nint)b + 1);
                    *D = atof(b);
                }
            } else {
                b = (sbyte*)((nint)b + 1);
                *D = atof(b);
            }
        }
        return true;
    }
    internal static unsafe CRuntimeClass* onl() {
        return CStatic_GetThisClass();
    }
    internal static unsafe AFX_MSGMAP* onq(CLibCuadroColor* self) {
        return onr();
    }
    internal static unsafe AFX_MSGMAP* onw(CPreviewDWG* self) {
        return onx();
    }
    internal static unsafe CRuntimeClass* oon() {
        return Mfc.CWnd_GetThisClass();
    }
    internal static unsafe AFX_MSGMAP* oos(CInternet* self) {
        return oot();
    }
    /// <summary>
    /// Releases the _TEXTO list in *inicio (link at offset 588) with delete, as oqe does, where the
    /// other list routines use free. Each release has to match how the nodes were allocated. The
    /// head is zeroed afterwards.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool oox(CTexto* self, _TEXTO** inicio) {
        _TEXTO* moviment;
        _TEXTO* sseg;
        moviment = ((_TEXTO*)*(int*)inicio);
        while (moviment != null) {
            sseg = ((_TEXTO*)*(int*)((nint)moviment + 588));
            delete((void*)moviment);
            moviment = sseg;
        }
        *(int*)inicio = 0;
        return true;
    }
    /// <summary>
    /// Returns the tail of a _TEXTO list by following the link at 588 from inicio. A null inicio
    /// gives null, and a one-node list returns inicio.
    /// </summary>
    internal static unsafe _TEXTO* ooy(CTexto* self, _TEXTO* inicio) {
        _TEXTO* moviment;
        if (inicio == null) {
            return null;
        }
        moviment = inicio;
        while (*(int*)((nint)moviment + 588) != 0) {
            moviment = ((_TEXTO*)*(int*)((nint)moviment + 588));
        }
        return moviment;
    }
    /// <summary>
    /// These polyline overrides give fixed answers: opa returns 1, opb sets the value to 0 with
    /// eOk, and opc returns eNotApplicable without touching *spline, so the caller gets no spline.
    /// </summary>
    internal static unsafe int opa(AcDbPolyline* self) {
        return 1;
    }
    internal static unsafe Acad.ErrorStatus opb(AcDbPolyline* self, double* valor) {
        *valor = 0d;
        return Acad.ErrorStatus.eOk;
    }
    internal static unsafe Acad.ErrorStatus opc(AcDbPolyline* self, AcDbSpline** spline) {
        return Acad.ErrorStatus.eNotApplicable;
    }
    internal static unsafe CRuntimeClass* opq() {
        return Mfc.CDialog_GetThisClass();
    }
    /// <summary>
    /// Exchanges the string members at offsets 116 and 120 with two controls, capping the first at
    /// 500 characters and the second at 100. Each DDV_MaxChars follows its DDX_Text so it checks
    /// the value just exchanged.
    /// </summary>
    internal static unsafe void opv(CLibMensajes* self, CDataExchange* pDX) {
        DDX_Text(pDX, 51300, (ATL.bo*)((nint)self + 116));
        DDV_MaxChars(pDX, (ATL.bo*)((nint)self + 116), 500);
        DDX_Text(pDX, 51301, (ATL.bo*)((nint)self + 120));
        DDV_MaxChars(pDX, (ATL.bo*)((nint)self + 120), 100);
    }
    internal static unsafe AFX_MSGMAP* opw(CLibMensajes* self) {
        return opx();
    }
    /// <summary>
    /// The base CDialog::OnInitDialog, which in MFC also runs the data exchange into the controls,
    /// comes first; LibTraducirVentana then translates the window. Returning 1 lets MFC give focus
    /// to the first control.
    /// </summary>
    internal static unsafe int oqa(CLibMensajes* self) {
        Mfc.CDialog_OnInitDialog((CDialog*)self);
        LibTraducirVentana((CDialog*)self);
        return 1;
    }
    /// <summary>
    /// Deletes every _CADENA node of the list headed at self+8, whose link is also at offset 8 of
    /// each node. The head is then zeroed and true returned.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool oqe(CFicheroIdioma* self) {
        _CADENA* cadenal;
        _CADENA* sigcadenal;
        cadenal = ((_CADENA*)*(int*)((nint)self + 8));
        while (cadenal != null) {
            sigcadenal = ((_CADENA*)*(int*)((nint)cadenal + 8));
            delete((void*)cadenal);
            cadenal = sigcadenal;
        }
        *(int*)((nint)self + 8) = 0;
        return true;
    }
    /// <summary>
    /// Tests whether point (vX, vY) lies inside a polygon of numverts vertices stored as
    /// consecutive (x, y) double pairs. It counts crossings of a ray running from the point in the
    /// +x direction: each edge whose ends lie on opposite sides of the horizontal line through the
    /// point, and which crosses it right of the point, flips inside_flag. A vertex exactly at the
    /// point's y counts as above, per the &gt;= tests.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool oqm(CPMath* self, d.xf* pgon, int numverts, double vX, double vY) {
        double* v1;
        double* v2;
        int newy;
        bool inside_flag;
        int k;
        double oldx;
        double oldy;
        int getp;
        oldx = vX;
        oldy = vY;
        // The walk starts with the closing edge, from the last vertex v2 to the first v1, so the
        // polygon need not repeat its first vertex. getp records whether the previous vertex is at
        // or above the point's y.
        v2 = (double*)((nint)pgon + (numverts - 1) * 16);
        int val4;
        if (*(double*)((nint)v2 + 8) >= oldy) {
            val4 = 1;
        } else {
            val4 = 0;
        }
        getp = val4;
        v1 = (double*)pgon;
        // k counts down from numverts + 1, so the body runs numverts times, once per edge.
        k = numverts + 1;
        inside_flag = false;
        while (true) {
            k = k - 1;
            if (k == 0) {
                break;
            }
            int val1;
            if (*(double*) ((nint)v1 + 8) >= oldy) {
                val1 = 1;
            } else {
                val1 = 0;
            }
            newy = val1;
            if (getp != newy) {
                int val2;
                // Cross-multiplied comparison of the edge's x at the point's y with vX, which
                // avoids a division. Trace with square (0,0),(2,0),(2,2),(0,2) and point (1,1):
                // the closing edge (0,2)-(0,0) tests 1 with newy 0, so no flip; edge (2,0)-(2,2)
                // tests 1 with newy 1, so it flips; the result is inside.
                if ((*(double*) ((nint)v1 + 8) - oldy) * (*v2 - *v1) >= (*v1 - oldx) * (*(double*) ((nint)v2 + 8) - *(double*) ((nint)v1 + 8))) {
                    val2 = 1;
                } else {
                    val2 = 0;
                }
                if (val2 == newy) {
                    int val3;
                    if (!inside_flag) {
                        val3 = 1;
                    } else {
                        val3 = 0;
                    }
                    inside_flag = val3 != 0;
                }
            }
            getp = newy;
            v2 = v1;
            v1 = (double*)((nint)v1 + 16);
        }
        return inside_flag;
    }
    /// <summary>
    /// Same crossing test over a _ppoligon read as a flat double array. (numverts·2 - 2)·8 bytes is
    /// the same last-vertex offset as (numverts - 1)·16 in the other overload.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool oqm(CPMath* self, _ppoligon* poligon, int numverts, double vX, double vY) {
        double* v2;
        double* v1;
        int newy;
        bool inside_flag;
        int k;
        double oldx;
        double oldy;
        int getp;
        double* verts;
        verts = (double*)poligon;
        oldx = vX;
        oldy = vY;
        v2 = (double*)((nint)verts + (numverts * 2 - 2) * 8);
        int val6;
        if (*(double*)((nint)v2 + 8) >= oldy) {
            val6 = 1;
        } else {
            val6 = 0;
        }
        getp = val6;
        v1 = verts;
        k = numverts + 1;
        inside_flag = false;
        while (true) {
            k = k - 1;
            if (k == 0) {
                break;
            }
            int val4;
            if (*(double*)((nint)v1 + 8) >= oldy) {
                val4 = 1;
            } else {
                val4 = 0;
            }
            newy = val4;
            if (getp != newy) {
                int val5;
                if ((*(double*)((nint)v1 + 8) - oldy) * (*v2 - *v1) >= (*v1 - oldx) * (*(double*)((nint)v2 + 8) - *(double*)((nint)v1 + 8))) {
                    val5 = 1;
                } else {
                    val5 = 0;
                }
                if (val5 == newy) {
                    int val7;
                    if (!inside_flag) {
                        val7 = 1;
                    } else {
                        val7 = 0;
                    }
                    inside_flag = val7 != 0;
                }
            }
            getp = newy;
            v2 = v1;
            v1 = (double*)((nint)v1 + 16);
        }
        return inside_flag;
    }
    /// <summary>
    /// Each orb overload frees one kind of list in *lista and zeroes its head, differing only in
    /// the link offset: 144 for _ALINEACION, 176 for _EJEV6, 112 for _CADENAERRORES and 108 for
    /// _PUNTOSREPLANTEO. All return true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool orb(CAlineaciones* self, _ALINEACION** lista) {
        _ALINEACION* actual;
        _ALINEACION* siguiente;
        bool resultado;
        actual = ((_ALINEACION*)*(int*)lista);
        while (actual != null) {
            siguiente = ((_ALINEACION*)*(int*)((nint)actual + 144));
            free((void*)actual);
            actual = siguiente;
        }
        *(int*)lista = 0;
        resultado = true;
        return resultado;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool orb(CAlineaciones* self, _EJEV6** lista) {
        _EJEV6* actual;
        _EJEV6* siguiente;
        bool resultado;
        actual = ((_EJEV6*)*(int*)lista);
        while (actual != null) {
            siguiente = ((_EJEV6*)*(int*)((nint)actual + 176));
            free((void*)actual);
            actual = siguiente;
        }
        *(int*)lista = 0;
        resultado = true;
        return resultado;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool orb(CAlineaciones* self, _CADENAERRORES** lista) {
        _CADENAERRORES* actual;
        _CADENAERRORES* siguiente;
        bool resultado;
        actual = ((_CADENAERRORES*)*(int*)lista);
        while (actual != null) {
            siguiente = ((_CADENAERRORES*)*(int*)((nint)actual + 112));
            free((void*)actual);
            actual = siguiente;
        }
        *(int*)lista = 0;
        resultado = true;
        return resultado;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool orb(CAlineaciones* self, _PUNTOSREPLANTEO** lista) {
        _PUNTOSREPLANTEO* actual;
        _PUNTOSREPLANTEO* siguiente;
        bool resultado;
        actual = ((_PUNTOSREPLANTEO*)*(int*)lista);
        while (actual != null) {
            siguiente = ((_PUNTOSREPLANTEO*)*(int*)((nint)actual + 108));
            free((void*)actual);
            actual = siguiente;
        }
        *(int*)lista = 0;
        resultado = true;
        return resultado;
    }
    /// <summary>
    /// Draw override that only asserts the object is open for read and returns 0, drawing nothing
    /// itself.
    /// </summary>
    internal static unsafe int orm(CEntidadPunto* self, AcGiWorldDraw* worldDraw) {
        AcDbObject.assertReadEnabled((AcDbObject*)self);
        return 0;
    }
    /// <summary>
    /// Opens the entity for write with undo and modification recording, then transforms the point
    /// at offset 8 in place by xform. Always reports eOk.
    /// </summary>
    internal static unsafe Acad.ErrorStatus orr(CEntidadPunto* self, AcGeMatrix3d* xform) {
        assertWriteEnabled((AcDbObject*)self, 1, 1);
        AcGePoint3d.transformBy((AcGePoint3d*)((nint)self + 8), xform);
        return Acad.ErrorStatus.eOk;
    }
    /// <summary>
    /// Zero-initializes a _STPTALUDGRID: the int at 0, the byte at 4, six doubles from 8 to 48, and
    /// the ints at 56 and 60. Returns self so it can serve as a constructor.
    /// </summary>
    internal static unsafe _STPTALUDGRID* osl(_STPTALUDGRID* self) {
        *(int*)self = 0;
        *(sbyte*)((nint)self + 4) = 0;
        *(double*)((nint)self + 48) = 0d;
        *(double*)((nint)self + 40) = 0d;
        *(double*)((nint)self + 32) = 0d;
        *(double*)((nint)self + 24) = 0d;
        *(double*)((nint)self + 16) = 0d;
        *(double*)((nint)self + 8) = 0d;
        *(int*)((nint)self + 56) = 0;
        *(int*)((nint)self + 60) = 0;
        return self;
    }
    /// <summary>
    /// Sets up a _ASOCIADOS with four empty strings (a zero first byte at 0, 272, 528 and 784),
    /// byte 1041 cleared and byte 1040 set to 1. The ints at 256 and 1300 and the double at 264 are
    /// zeroed. No other bytes are written.
    /// </summary>
    internal static unsafe _ASOCIADOS* osn(_ASOCIADOS* self) {
        *(sbyte*)self = 0;
        *(sbyte*)((nint)self + 272) = 0;
        *(sbyte*)((nint)self + 528) = 0;
        *(sbyte*)((nint)self + 784) = 0;
        *(sbyte*)((nint)self + 1041) = 0;
        *(sbyte*)((nint)self + 1040) = 1;
        *(int*)((nint)self + 1300) = 0;
        *(int*)((nint)self + 256) = 0;
        *(double*)((nint)self + 264) = 0d;
        return self;
    }
    /// <summary>
    /// Initializes a _BLOQUE with -1 in the ints at 0 and 8 and a zero byte at 4. The doubles at 16
    /// and 24 get 1 and those at 32 to 48 get 0.
    /// </summary>
    internal static unsafe _BLOQUE* oso(_BLOQUE* self) {
        *(int*)self = -1;
        *(sbyte*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = -1;
        *(double*)((nint)self + 16) = 1d;
        *(double*)((nint)self + 24) = 1d;
        *(double*)((nint)self + 32) = 0d;
        *(double*)((nint)self + 40) = 0d;
        *(double*)((nint)self + 48) = 0d;
        return self;
    }
}
