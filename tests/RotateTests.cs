using Xunit;

/// <summary>
/// Obstacles turn clockwise, which is negative here; the balloon helix turns the other way.
/// </summary>
public class RotateTests : Game
{
    /// <summary>
    /// Degrees: the turn of two frames or so, as a phase may start or end a frame late.
    /// </summary>
    const double Tolerance = 3;

    [Fact]
    public void TheBalloonHelixTurns55DegreesASecondCounterclockwise()
    {
        Play(1);
        Assert.Equal(55, Turned<rotate_balloonhelix>(1), Tolerance);
    }

    [Fact]
    public void OverTurnsSteadilyInLevel1()
    {
        Play(1);
        Assert.Equal(-20, Turned<rotate_over>(1), Tolerance);
    }

    [Fact]
    public void OverTurnsInBurstsInLevel5()
    {
        Play(5);
        Assert.Equal(-275, Turned<rotate_over>(5), Tolerance);
        Assert.Equal(0, Turned<rotate_over>(0.5f), Tolerance);
        Assert.Equal(-55, Turned<rotate_over>(1), Tolerance);
    }

    [Fact]
    public void Over2TurnsSteadilyInLevel10()
    {
        Play(10);
        Assert.Equal(-40, Turned<rotate_over2>(1), Tolerance);
    }

    [Fact]
    public void Over2TurnsInBurstsInLevel13()
    {
        Play(13);
        Assert.Equal(-375, Turned<rotate_over2>(5), Tolerance);
        Assert.Equal(0, Turned<rotate_over2>(0.5f), Tolerance);
        Assert.Equal(-75, Turned<rotate_over2>(1), Tolerance);
    }

    [Fact]
    public void RevSwingsInLevel14()
    {
        Play(14);
        Assert.Equal(-400, Turned<rotate_rev>(5), Tolerance);
        Assert.Equal(240, Turned<rotate_rev>(3), Tolerance);
        Assert.Equal(-80, Turned<rotate_rev>(1), Tolerance);
    }
}
