using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static UnityEngine.Object;

// One class, as the stand-in's state is static.
public class GameTests
{
    static Transform Play()
    {
        Program.Menu().PlayGame();
        Program.Run(2, 0, 0);
        return FindObjectsOfType<Ball>().Single().transform;
    }

    /// <summary>
    /// Single fails if no Transform or more than one Transform has that name; prefabs never enter
    /// Player.objects, so only their copies in the scene are counted.
    /// </summary>
    static Vector3 At(string name) => FindObjectsOfType<Transform>().Single(t => t.name == name).position;

    [Fact]
    public void PlayPlacesThePaddles()
    {
        Play();
        Assert.Equal(-5.867, At("PaddleLeft").x, 3);
        Assert.Equal(5.867, At("PaddleRight").x, 3);
    }

    [Fact]
    public void ExitLogsAndQuits()
    {
        var log = new System.IO.StringWriter();
        Console.SetError(log);
        Program.Menu().exitGame();
        Assert.True(Application.quit);
        Assert.Contains("app closed", log.ToString());
    }

    [Fact]
    public void PaddlesFollowAxesAndStopAtTheEdge()
    {
        Play();
        Program.Run(6, 1, -1);
        Assert.Equal(2, At("PaddleLeft").y, 3);
        Assert.Equal(-2, At("PaddleRight").y, 3);
        Program.Run(12, 1, -1);
        Assert.InRange(At("PaddleLeft").y, 4, 4.34f);
        Assert.InRange(At("PaddleRight").y, -4.34f, -4);
    }

    [Fact]
    public void BallBouncesOffEdgesAndPaddles()
    {
        var ball = Play();
        foreach (var y in new[] { 4.7f, -4.7f, 4.7f })
        {
            // The ball is put near the top or bottom edge, and 15 frames later it must still be
            // within ±4.7.
            ball.position = new Vector3(0, y, 0);
            Program.Run(15, 0, 0);
            Assert.InRange(ball.position.y, -4.7f, 4.7f);
        }
        var towards = Math.Sign(ball.position.x);
        foreach (var tag in new[] { "Paddle", "Paddle", "Wall" })
        {
            var paddle = FindObjectsOfType<Paddle>().Single(p => p.isRight == towards > 0);
            paddle.gameObject.tag = tag;
            // The ball starts 0.6 units in front of the paddle on the centre side; with towards =
            // 1 and the paddle at 5.867, x is 5.267, and after 5 frames a bounce leaves x below
            // 5.267. The assertion expects that only while the tag is Paddle.
            var x = paddle.transform.position.x - towards * 0.6f;
            ball.position = new Vector3(x, 0, 0);
            Program.Run(5, 0, 0);
            Assert.Equal(tag == "Paddle", (ball.position.x - x) * towards < 0);
            towards = -towards;
        }
        Assert.True(ball.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void GoalScoresOnceForTheOtherSideFreezesAndServesAgain()
    {
        var ball = Play();
        foreach (var side in new[] { 1, -1 })
        {
            ball.position = new Vector3(-side * 5.27f, 0, 0);
            Program.Run(5, 0, 0);
            // After the ball is put past side * 6.3, 60 frames with both axes at 1 must score for
            // the other side and leave the left paddle where it was; the next 62 frames must bring
            // the ball back near the centre and let the left paddle move again.
            ball.position = new Vector3(side * 6.3f, 3, 0);
            var y = At("PaddleLeft").y;
            Program.Run(60, 1, 1);
            Assert.Equal(side > 0 ? "1 - 0" : "1 - 1", FindObjectsOfType<Text>()[0].text);
            Assert.Equal(y, At("PaddleLeft").y);
            Program.Run(62, 1, 0);
            Assert.InRange(ball.position.x, -1, 1);
            Assert.True(At("PaddleLeft").y > y);
        }
    }

    [Fact]
    public void RestartZeroesTheScores()
    {
        Play();
        var score = FindObjectsOfType<Text>()[0];
        Assert.Equal("0 - 0", score.text);
        // The score text is checked only after a frame has run.
        ScoreManger.Rightwin();
        ScoreManger.Leftwin();
        Program.Run(1, 0, 0);
        Assert.Equal("1 - 1", score.text);
        ScoreManger.restart();
        Program.Run(1, 0, 0);
        Assert.Equal("0 - 0", score.text);
    }
}
