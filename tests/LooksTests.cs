using UnityEngine;
using Xunit;

public class LooksTests : Host
{
    [Fact]
    public void EmptyBehavioursLoad()
    {
        Load("Infinite", () => { Add<CScene>(); Add<OrbeColor>(); });
        Engine.Frames(2);
        Assert.NotNull(Object.FindObjectOfType<CScene>());
        Assert.NotNull(Object.FindObjectOfType<OrbeColor>());
    }
}
