using UnityEngine;

/// <summary>
/// Moves the queen like the rook, and also along its diagonals.
/// </summary>
public class CanIMoveThereQueen : CanIMoveThereRook {
    protected override bool JoIranyba(float Xkulonbseg, float Zkulonbseg)
    {
        return base.JoIranyba(Xkulonbseg, Zkulonbseg) || Mathf.Abs(Xkulonbseg) == Mathf.Abs(Zkulonbseg);
    }
}
