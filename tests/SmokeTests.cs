using com.brarevan.dex.gdb;
using Xunit;

public class SmokeTests {
  [Fact]
  public void Builds() {
    Assert.Equal(0, Type.InvalidType);
  }
}
