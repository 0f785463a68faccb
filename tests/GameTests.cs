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

    [Fact]
    public void Shot_on_stage5_rolls_white_into_red_and_panel_returns()
    {
        Run("click select", "click stage5", "type power 50", "type dir 90", "click shoot", "wait 1000");
        Assert.InRange(At(0).x, 150, 166.5f);
        Assert.InRange(At(1).x, 170, 254);
        Assert.Equal(63.5f, At(1).z, 2);
        Assert.True(game.shoot_UI.activeSelf);
    }
}
