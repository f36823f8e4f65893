// Stand-in for the CAD program's drawing (its database), kept to what the plug-ins read: the layer table and the
// polylines on each layer. The host's own drawing commands (stubs/host) fill it.
using System.Collections.Generic;

/// <summary>A lightweight polyline: its layer, whether it is closed, and its vertices in order.</summary>
public sealed class CadPolyline
{
    public string Layer;
    public bool Closed;
    public readonly List<(double X, double Y)> Vertices = new List<(double X, double Y)>();
}

public static partial class Cad
{
    public static class Drawing
    {
        /// <summary>Layer names in the order they were made; "0" always exists.</summary>
        public static readonly List<string> Layers = new List<string> { "0" };
        public static readonly List<CadPolyline> Polylines = new List<CadPolyline>();
        /// <summary>The current layer (the CAD program's CLAYER): new layers made by the user become current.</summary>
        public static string CurrentLayer = "0";

        /// <summary>Adds the layer unless a layer of that name (any case) exists; returns the name kept.</summary>
        public static string AddLayer(string name)
        {
            string kept = Layers.Find(l => string.Equals(l, name, System.StringComparison.OrdinalIgnoreCase));
            if (kept == null) Layers.Add(kept = name);
            return kept;
        }

        public static CadPolyline AddPolyline(string layer, bool closed, IEnumerable<(double X, double Y)> vertices)
        {
            var p = new CadPolyline { Layer = AddLayer(layer), Closed = closed };
            p.Vertices.AddRange(vertices);
            Polylines.Add(p);
            return p;
        }

        /// <summary>Empties the drawing (a new drawing: layer "0" only).</summary>
        public static void Clear()
        {
            Polylines.Clear();
            Layers.Clear();
            Layers.Add("0");
            CurrentLayer = "0";
        }
    }
}
