/*
 * Checks the screen scaling and back-key check of Utils, and the group A sort of
 * ScoreBoardController.
 */
using UnityEngine;
using Xunit;

public class UtilsTests
{
	[Fact]
	public void PositionsScaleFromTheLayoutToTheScreenAndBackIsEscape ()
	{
		// Each axis has one factor: x is multiplied by 2.4 (400 to 960, 800 to 1920) and y by 2.25
		// (240 to 540, 120 to 270).
		Assert.Equal (960f, Utils.getX (400));
		Assert.Equal (540f, Utils.getY (240));
		Assert.Equal (1920f, Utils.percX (800));
		Assert.Equal (270f, Utils.percY (120));
		Host.Press (KeyCode.Escape);
		Assert.True (new Utils ().isBackKeyPressed ());
		Host.Frame ();
		Assert.False (new Utils ().isBackKeyPressed ());
	}

	[Fact]
	public void GroupScoresSortAscending ()
	{
		ScoreBoardController board = new ScoreBoardController { scoreGroupA = new[] { 5, 3, 8, 3, 1 } };
		board.SelectionSortingArrayGroupA ();
		Assert.Equal (new[] { 1, 3, 3, 5, 8 }, board.scoreGroupA);
	}
}
