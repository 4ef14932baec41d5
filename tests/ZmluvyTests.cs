using System.Linq;
using System.Windows.Forms;
using Xunit;
using XSharp;
using VO;
using Start;
using RT = XSharp.RT.Functions;
using Globals = Global.Functions;

namespace Tests
{
    public class ZmluvyTests : TestDatabase
    {
        private readonly ShellOkno shell;
        private readonly W_Zmluvy browse;

        public ZmluvyTests()
        {
            shell = new ShellOkno();
            Globals.oShellOkno = shell;
            Globals.oHodinyOkno = new __Usual(new HodinyOkno());
            browse = (W_Zmluvy)__Usual.ToObject(shell.MenuCommand("Zmluvy"));
        }

        public override void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            base.Dispose();
        }

        private static W_Zmluvy EditForm() => Application.OpenForms.OfType<W_Zmluvy>().Last(w => w.Caption.StartsWith("[Zmluvy-oprava]"));
        private static VO.Control Ctl(object window, string name) => (VO.Control)RT.IVarGet(window, name).Value;

        [Fact]
        public void Zmluvy_lists_the_selected_taxpayers_contracts()
        {
            Assert.Equal(2, browse.Server.RecCount);
            Assert.Equal("[Zmluvy]", browse.Caption);
            Assert.Equal(2, browse.Browser.Grid.Rows.Count);
        }
    }
}
