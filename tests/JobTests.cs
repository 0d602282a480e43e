/*
 * Each xUnit fact gets a fresh scene from Level.Build when the test class is built, drives it with
 * Hold, Click and Exit, and then checks positions, facing, the walking flag, the timer and which
 * UI objects are shown.
 */
using UnityEngine;
using Xunit;
using static Level;

// One test a job on the start's scene; Hold plays frames of 0.1 s.
public class JobTests
{
    GameMan goal = Build();
    /// <summary>
    /// These are read after Build has set Player and View, and because Transform is a class they
    /// follow every later move.
    /// </summary>
    Transform mummy = Player.transform, view = View.transform;

    [Fact]
    public void Play()
    {
        Hold(1, 0, 5);
        Assert.True(goal.play.activeSelf && Cursor.visible && goal.time == 0);
        goal.Click();
        Hold(0, 0, 10);
        Assert.False(goal.play.activeSelf || goal.leave.activeSelf || goal.text.activeSelf || Cursor.visible);
        // Ten frames of 0.1 s add up to 1 only to within three decimals in float.
        Assert.Equal(1, goal.time, 3);
    }

    [Fact]
    public void Exit()
    {
        goal.Exit();
        Assert.True(Application.quit);
    }

    [Fact]
    public void Walk()
    {
        var animator = Player.GetComponent<Animator>();
        Hold(1, 0, 6); // one frame sets the velocity, five move 0.4 each
        Assert.Equal((2f, 90f, true), (mummy.position.x, mummy.eulerAngles.y, animator.GetBool("isWalk")));
        // When both axes are set, the expected facing follows the vertical axis, as with (1, -1)
        // giving 180.
        foreach (var (horizontal, vertical, facing) in new[] { (-1, 0, 270), (1, -1, 180), (-1, 1, 0) })
        {
            Hold(horizontal, vertical, 1);
            Assert.Equal(facing, mummy.eulerAngles.y);
        }
        Hold(0, 0, 1);
        Assert.False(animator.GetBool("isWalk"));
    }

    [Fact]
    public void CameraRisesThenFollows()
    {
        Hold(1, 0, 5);
        Assert.Equal(5, view.position.y);
        goal.Click();
        Hold(0, 0, 1);
        // One frame after Click raises the camera by 0.1.
        Assert.Equal(5.1f, view.position.y, 3);
        Hold(1, 0, 10);
        Assert.Equal(mummy.position + new Vector3(0, 5.515904f, -44.68f), view.position);
    }

    [Fact]
    public void Finish()
    {
        var starts = (mummy.position, view.position);
        var stone = new GameObject();
        stone.transform.position = new(2, 0, 5);
        stone.AddComponent<Rigidbody>().velocity = new(-4, 0, 0);
        goal.Click();
        Hold(0, 0, 7);
        // The stone's contact with the goal leaves the text hidden.
        Assert.False(goal.text.activeSelf);
        Hold(0, 1, 13); // reaches the goal at 1.7 or 1.8 s
        // Five frames backward clear the contact from Rigidbody.touching, so the next approach
        // raises a new OnCollisionEnter.
        Hold(0, -1, 5);
        Hold(0, 1, 42); // bumps it again
        Assert.True(goal.text.activeSelf && Cursor.visible);
        Assert.Equal("Time: 1", goal.Stoper.text);
        Hold(0, 1, 4);
        Assert.Equal("Mummy Maze", goal.Stoper.text);
        Assert.True(goal.play.activeSelf && goal.leave.activeSelf);
        // Four frames later the time is 0 and the mummy and camera are back where they began.
        Assert.Equal((0f, starts), (goal.time, (mummy.position, view.position)));
        goal.Click();
        Hold(0, 0, 10);
        Assert.False(goal.reset);
    }
}
