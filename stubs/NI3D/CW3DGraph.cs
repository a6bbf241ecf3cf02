// Stand-in for National Instruments' CW3DGraph ActiveX interop (CW3DGraphLib, AxCW3DGraphLib),
// which can't run under Mono. Only the members Ellatro.UI20 calls; they just hold the values set.
using System.Collections.Generic;
using System.Drawing;
using stdole;

namespace CW3DGraphLib
{
    public class CWPlot3D { }

    public class CWCursor3D { public StdFont Font { get; set; } }

    public class CWCursors3D : List<CWCursor3D> { }

    public class CWLabels3D
    {
        public StdFont Font { get; set; }
        public uint Color { get; set; }
    }

    public class CWTicks3D
    {
        public uint MajorGridColor { get; set; }
        public uint MinorGridColor { get; set; }
        public uint MajorTickColor { get; set; }
        public uint MinorTickColor { get; set; }
    }

    public class CWAxis3D
    {
        public CWLabels3D Labels { get; } = new CWLabels3D();
        public CWTicks3D Ticks { get; } = new CWTicks3D();
        public StdFont CaptionFont { get; set; }
        public uint CaptionColor { get; set; }
    }

    public class CWAxes3D : List<CWAxis3D> { }
}

namespace AxCW3DGraphLib
{
    using CW3DGraphLib;

    /// <summary>The graph control; its three axes are X, Y and Z.</summary>
    public class AxCWGraph3D : System.Windows.Forms.Control
    {
        public CWAxes3D Axes { get; } = new CWAxes3D { new CWAxis3D(), new CWAxis3D(), new CWAxis3D() };
        public Color PlotAreaColor { get; set; }
        public Color GraphFrameColor { get; set; }
        public Color GridFrameColor { get; set; }
        public Color CaptionColor { get; set; }
    }
}
