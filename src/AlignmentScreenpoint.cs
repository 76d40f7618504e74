/// <summary>
/// Eight screen anchors: four corners and four edge midpoints, no centre.
/// </summary>
public enum AlignmentScreenpoint
{
	TopLeft, TopMiddle, TopRight, LeftMiddle, RightMiddle, BottomLeft, BottomMiddle, BottomRight
}
