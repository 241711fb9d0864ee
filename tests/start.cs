using Xunit;

namespace TALTAREL.Tests
{
    public class start
    {
        [Fact]
        public void pierwszy_start_tworzy_bazy_i_loguje_0000()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = program.start("t_start", true))
            {
                Assert.Contains(ok.komunikaty, k => k.StartsWith("Wersja demo"));
                Assert.Equal(2L, program.sql1("t_start", "SELECT COUNT(*) FROM CV_PRA WHERE login IN ('ADMIN','0000')"));
                Assert.True(System.Convert.ToInt32(program.sql1("", "SELECT COUNT(*) FROM information_schema.tables WHERE table_schema='t_start_bis'")) > 0);
                Assert.Equal("USER", program.zaloguj(f, "0000", "0000"));
            }
        }
    }
}
