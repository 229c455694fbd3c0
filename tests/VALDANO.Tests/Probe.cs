using System;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;

namespace VALDANO.Tests {
public class Probe
{
    private readonly ITestOutputHelper output;
    public Probe(ITestOutputHelper output) { this.output = output; }

    [Fact]
    public void Where()
    {
        App.Start();
        var f = new FrmChannel();
        var c = f.ChannelDgv[0, 0];
        output.WriteLine("value=" + c.Value + " fv=" + c.FormattedValue + " font=" + c.InheritedStyle.Font + " fore=" + c.InheritedStyle.ForeColor + " fmt=" + c.InheritedStyle.Format + " type=" + c.GetType() + " vt=" + c.ValueType);
        var g = f.ChannelDgv.Columns[0];
        output.WriteLine("w=" + g.Width + " vis=" + g.Visible + " frozen=" + g.Frozen);
        output.WriteLine("c1 font=" + f.ChannelDgv[1,0].InheritedStyle.Font);
    }
}
}
