/*
 * Drives a Game through the same text commands a player types, then checks ball positions,
 * velocities, boll state and the screen's list of visible buttons. The field initializer builds
 * the Game, and xUnit creates this class once per test. Helpers take a ball's index in bolls: 0 is
 * white, 1 red.
 */
using System;
using UnityEngine;
using Xunit;

// 엔진 스텁은 정적 상태라 테스트마다 새 장면을 만들고, 한 클래스 안에서 차례로 돈다
public class GameTests
{
    Game game = new Game();

    void Run(params string[] lines)
    {
        foreach (string line in lines)
            game.Command(line);
    }

    Vector3 At(int i) => game.bolls[i].transform.position;
    Vector3 V(int i) => game.bolls[i].GetComponent<Rigidbody>().velocity;
    boll Boll(int i) => game.bolls[i].GetComponent<boll>();
    /// <summary>
    /// Index 6 is the line after the six ball labels, the visible: list.
    /// </summary>
    string Visible() => game.Screen().Split('\n')[6];

    // 처음 닿는 프레임까지 돌리고, 그 직전 흰 공과 빨간 공 속도의 합을 돌려준다
    Vector3 RunUntil(Func<bool> hit)
    {
        Vector3 before = new Vector3();
        // Stops after 200 frames and returns the last sum even if nothing hit; if hit is already
        // true it returns the zero vector.
        for (int i = 0; i < 200 && !hit(); i++)
        {
            before = Boll(0).velocity + Boll(1).velocity;
            Run("wait 1");
        }
        return before;
    }

    [Fact]
    public void Select_toggles_the_stage_menu_and_a_hidden_button_does_nothing()
    {
        Run("click stage1");
        Assert.True(game.bolls[2].activeSelf);
        Run("click select");
        // Opening the menu shows all seven stages and drag; the second click hides stage1 to
        // stage6 and drag again.
        Assert.Equal("visible: select stage1 stage2 stage3 stage4 stage5 stage6 stage7 drag shoot_UI", Visible());
        Run("click select");
        Assert.Equal("visible: select stage7 shoot_UI", Visible());
    }

    [Fact]
    public void Stage_set_up_places_its_balls_at_rest_and_puts_the_others_away()
    {
        // The shot is fired first so the test can see that stage4 puts the white back and stops
        // it.
        Run("type power 50", "type dir 90", "click shoot", "click select", "click stage4");
        Assert.Equal(new Vector3(42.3f, 3.365f, 63.5f), At(0));
        Assert.Equal(new Vector3(), V(0));
        Assert.Equal(new Vector3(19, 3.365f, 116), At(2));
        Assert.False(game.bolls[3].activeSelf);
        Assert.True(Boll(3).isGoal);
        Assert.False(game.buttons["stage1"].button.activeSelf);
    }

    [Fact]
    public void Stage7_brings_every_ball_back_where_it_lies()
    {
        Run("click select", "click stage1", "click select", "click stage7");
        for (int i = 0; i < 6; i++)
            Assert.True(game.bolls[i].activeSelf && !Boll(i).isGoal);
        Assert.Equal(new Vector3(190.5f, 3.365f, 39.5f), At(2));
        Assert.False(game.buttons["stage1"].button.activeSelf);
    }

    [Fact]
    public void Shot_on_stage5_rolls_white_into_red_and_panel_returns()
    {
        Run("click select", "click stage5", "type power 50", "type dir 90", "click shoot");
        // The shot is expected to clear both fields, and dir 90 is expected to send the white
        // along +x at speed 196.
        Assert.Equal("", game.power.text + game.dir.text);
        Assert.Equal(196, V(0).x, 2);
        Assert.Equal(0, V(0).z, 2);
        Run("wait 1000");
        Assert.InRange(At(0).x, 150, 166.5f);
        Assert.InRange(At(1).x, 170, 254);
        Assert.Equal(63.5f, At(1).z, 2);
        Assert.True(game.shoot_UI.activeSelf);
    }

    [Fact]
    public void Shoot_refuses_power_over_100_and_direction_outside_0_360_and_goes_on_after_an_empty_field()
    {
        Run("type power 101", "type dir 90", "click shoot", "type power 50", "type dir 361", "click shoot",
            "type power 50", "type dir -1", "click shoot", "click shoot", "click select");
        Assert.Equal(new Vector3(42.3f, 3.365f, 63.5f), At(0));
        Assert.True(game.buttons["stage1"].button.activeSelf);
    }

    [Fact]
    public void Shoot_panel_hides_while_a_ball_rolls_and_while_white_is_pocketed()
    {
        Run("type power 30", "type dir 213.7", "click shoot", "wait 1");
        Assert.False(game.shoot_UI.activeSelf);
        Run("wait 500");
        Assert.True(Boll(0).isGoal);
        Assert.False(game.shoot_UI.activeSelf);
    }

    [Fact]
    public void Oblique_hit_keeps_momentum_and_splits_at_right_angles_whichever_ball_moves()
    {
        Run("click select", "click stage5", "type power 50", "type dir 92", "click shoot");
        // Round one: the white at dir 92 strikes red off centre. Round two: red is thrown at the
        // resting white. Each time the summed velocity must stay within 0.01, and the unit
        // velocities must be at right angles (|dot| below 0.001).
        for (int k = 0; k < 2; k++)
        {
            Vector3 before = RunUntil(() => V(0).magnitude > 0 && V(1).magnitude > 0);
            Assert.True((V(0) + V(1) - before).magnitude < 0.01f);
            Assert.True(Math.Abs(Vector3.Dot(V(0).normalized, V(1).normalized)) < 0.001f);
            Run("click select", "click stage5");
            game.bolls[1].GetComponent<Rigidbody>().velocity = new Vector3(-200, 0, -7);
        }
    }

    [Fact]
    public void Cushion_mirrors_the_velocity()
    {
        Run("type power 30", "type dir 240", "click shoot");
        // The test relies on dir 240 heading toward negative x, so the first frame with positive x
        // velocity is the bounce off the x = -5 cushion; x must flip exactly and z stay equal.
        Vector3 before = RunUntil(() => V(0).x > 0);
        Assert.Equal(-before.x, V(0).x);
        Assert.Equal(before.z, V(0).z);
    }

    [Fact]
    public void Pocket_takes_a_dragged_ball_off_the_table_and_labels_it()
    {
        // Red is dragged from its spot to (127, 2), two units from the middle bottom pocket at
        // (127, 0), inside its radius 6.
        Run("click select", "click drag", "press 166.5 63.5", "move 127 2", "release");
        Assert.True(Boll(1).isGoal);
        Assert.False(game.bolls[1].activeSelf);
        Assert.Equal("red \n middle bottom goal", game.bolls[1].GetComponent<boll_UI>().my_position.text);
    }

    [Fact]
    public void Drag_mode_moves_a_ball_to_the_mouse_and_apply_returns_to_shooting()
    {
        Run("click select", "click drag");
        Assert.Equal("visible: stage7 apply", Visible());
        // Pressing at the white's x and z sends the downward camera ray onto it; the moved ball is
        // expected to keep its height 3.365.
        Run("press 42.3 63.5", "move 100 100", "release");
        Assert.Equal(new Vector3(100, 3.365f, 100), At(0));
        Assert.False(game.shoot_UI.activeSelf);
        Run("click apply");
        Assert.Equal("visible: select stage7 shoot_UI", Visible());
    }

    [Fact]
    public void Labels_show_each_ball_name_x_and_z()
    {
        // Each label is expected to give the name, then x, then z under the "y :" caption.
        Run("type power 30", "type dir 45", "click shoot", "wait 5");
        foreach (GameObject b in game.bolls)
            Assert.Equal($"{b.name} \n x : {b.transform.position.x}\n y : {b.transform.position.z}", b.GetComponent<boll_UI>().my_position.text);
    }

    [Fact]
    public void Arrow_keys_push_white_only_while_slower_than_Maxspeed()
    {
        // While the shot is still fast, three frames of right arrow must leave x velocity at zero.
        // After 600 frames the ball rests, and left must lower x while up raises z.
        Run("type power 100", "type dir 0", "click shoot", "key right 3");
        Assert.Equal(0, V(0).x);
        Run("wait 600");
        Vector3 start = At(0);
        Run("key left 10");
        Assert.True(At(0).x < start.x && At(0).z == start.z);
        Run("key up 10");
        Assert.True(At(0).z > start.z);
    }
}
