using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void PlayOpensSelection()
	{
		Assert.Contains("[scene] Selection", Run("wait 1", "tap 745 520"));
		Assert.NotNull(Gui("\"Boar\""));
	}
}
