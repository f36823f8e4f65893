// Runs a few of ATL.dll's jobs on the numbers given and prints what they compute:
//   ATLExample intersect ax ay bx by cx cy dx dy     crossing of segments A-B and C-D
//   ATLExample clothoid L R                          clothoid of length L ending at radius R
//   ATLExample profile pk,z,L;pk,z,L;... pk [pk...]  elevation on a vertical profile (L: curve length at a vertex, Kv 2000)
using System;
using System.Globalization;
using System.Linq;

static unsafe class Program
{
    static double D(string s) => double.Parse(s, CultureInfo.InvariantCulture);

    static double* Points(params double[] v)
    {
        var p = (double*)Crt.malloc((uint)(8 * Math.Max(3, v.Length)));
        for (int i = 0; i < v.Length; i++) p[i] = v[i];
        return p;
    }

    static int Main(string[] args)
    {
        var inv = CultureInfo.InvariantCulture;
        if (args.Length == 9 && args[0] == "intersect")
        {
            double[] v = args.Skip(1).Select(D).ToArray();
            double* cut = Points(0, 0, 0);
            bool found = Module1.agr(null, Points(v[0], v[1]), Points(v[2], v[3]), Points(v[4], v[5]), Points(v[6], v[7]), cut, 1, 1, 0.001);
            Console.WriteLine(found ? string.Format(inv, "cut at {0:0.####} {1:0.####}", cut[0], cut[1]) : "no cut");
            return 0;
        }
        if (args.Length == 3 && args[0] == "clothoid")
        {
            double x, y, tau, xm, shift, shortT, longT;
            Module1.ComputeClothoidParams(null, D(args[1]), D(args[2]), &x, &y, &tau, &xm, &shift, &shortT, &longT);
            Console.WriteLine(string.Format(inv, "x {0:0.####} y {1:0.####} tau {2:0.####} grads, Xm {3:0.####}, shift {4:0.####}, tangents {5:0.####} / {6:0.####}",
                x, y, tau, xm, shift, shortT, longT));
            return 0;
        }
        if (args.Length >= 3 && args[0] == "profile")
        {
            // CLongitudinal: profile type 0 has its count at +48 and its first vertex at +52.
            var lon = (CLongitudinal*)Crt.malloc((uint)sizeof(CLongitudinal));
            _PERFILES* prev = null;
            foreach (string vertex in args[1].Split(';'))
            {
                double[] v = vertex.Split(',').Select(D).ToArray();
                var p = (_PERFILES*)Crt.malloc((uint)sizeof(_PERFILES));
                p->yPt = v[0]; p->xPt = v[1]; p->Desplazado = v.Length > 2 ? v[2] : 0; p->Radio = p->Desplazado != 0 ? 2000 : 0;
                p->Ant = prev;
                if (prev != null) prev->Sig = p; else *(int*)((byte*)lon + 52) = (int)p;
                *(int*)((byte*)lon + 48) += 1;
                prev = p;
            }
            for (var p = (_PERFILES*)*(int*)((byte*)lon + 52); p != null; p = p->Sig)
                Module1.ProcessProfileNode(lon, p, 0);
            foreach (string pk in args.Skip(2))
                Console.WriteLine(string.Format(inv, "pk {0}: elevation {1:0.####}", pk, Module1.ComputeProfileElevation(lon, 0, D(pk), 0)));
            return 0;
        }
        Console.Error.WriteLine("usage: ATLExample intersect ax ay bx by cx cy dx dy | clothoid L R | profile pk,z,L;pk,z,L;... pk [pk...]");
        return 2;
    }
}
