using System.Threading;
using DrabeVia;
using PIS.Utils;
using Xunit;

namespace DrabeVia.Tests
{
    public class SynHelperTests
    {
        [Fact]
        public void RunStopsWhenProgramExits()
        {
            Statics.SynIntervalTime = 0;
            Statics.IsExit = false;
            var syn = new SynHelper();
            int count = 0;
            syn.OnSyn += (s, e) => { if (++count == 3) Statics.IsExit = true; };
            var t = new Thread(syn.Run);
            t.Start();
            Assert.True(t.Join(5000));
            Assert.Equal(3, count);
        }
    }
}
