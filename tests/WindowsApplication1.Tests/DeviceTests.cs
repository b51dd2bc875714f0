/*
 * Checks that CaculateEvtNum splits a 131072-byte read at a slow sampling rate into 4 events. At a
 * fast rate it returns to 1, keeping the previous 4 in g_EventNum_pre.
 */
using WindowsApplication1;
using Xunit;

namespace WindowsApplication1.Tests
{
    public class DeviceTests
    {
        [Fact]
        public void CaculateEvtNum_SplitsSlowReadsIntoEventsWithinTheTimeout()
        {
            globleVariables.g_EventNum = 1;
            globleVariables.g_GlobSetting_struc.g_ReadDataCount = 131072;
            globleVariables.m_CurrentFreq = 39;
            globleVariables.CaculateEvtNum();
            Assert.Equal(4u, globleVariables.g_EventNum);

            globleVariables.m_CurrentFreq = 80000;
            globleVariables.CaculateEvtNum();
            Assert.Equal(4u, globleVariables.g_EventNum_pre);
            Assert.Equal(1u, globleVariables.g_EventNum);
        }
    }
}
