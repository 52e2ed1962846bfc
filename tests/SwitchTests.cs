/*
 * Builds a switch tile and a piece directly, gives the switch two places and runs one frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Runs a switch in this process, on the engine stand-in, with a place of each colour.</summary>
public class SwitchTests
{
    [Fact]
    public void SwitchDropsEachTileInTheColourOfItsPlace()
    {
        var switchTile = new GameObject("Switch");
        var spawn = (KapcsolasSpawn)switchTile.AddComponent(typeof(KapcsolasSpawn));
        spawn.BlackKapcsolando = GameObject.Prefab("Black");
        spawn.WhiteKapcsolando = GameObject.Prefab("White");
        switchTile.AddComponent(typeof(Collider));
        switchTile.SendMessage("KapomAzAdatokat", "3.0");
        switchTile.SendMessage("KapomAzAdatokat", "4.2");
        new GameObject("Piece") { tag = "Jatekos" }.AddComponent(typeof(Collider));

        Engine.Frame();

        // The first two objects are the switch and piece. The dropped White and Black tiles follow
        // at y 100.
        Assert.Equal(new[] { "White(Clone) (6, 100, 0)", "Black(Clone) (8, 100, -4)" }, Engine.Objects.Skip(2).Select(o => o.name + " " + o.transform.position));
    }
}
