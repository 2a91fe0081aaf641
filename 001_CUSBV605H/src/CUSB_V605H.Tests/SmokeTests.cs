using CUSB_V605H;
using Xunit;

public class SmokeTests
{
    [Fact]
    public void Init()
    {
        MainViewModel vm = new MainViewModel();
        vm.InitDevSettings();
        vm.StopBackgroundWorker();
        Assert.True(vm.IsDeviceInitialized);
        Assert.Equal(BOARD_ID.BRITERO_605, vm.BoardID);
    }
}
