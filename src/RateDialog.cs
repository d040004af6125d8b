using UnityEngine;


public class RateDialog : YesNoDialog {

	#region implemented abstract members of YesNoDialog

	/// <summary>
	/// Base click handling runs first, then the rating opens.
	/// </summary>
	public override void OnYesClick ()
	{
		base.OnYesClick ();
		// rate game
		CUtils.RateGame ();
	}

	public override void OnNoClick ()
	{
		base.OnNoClick ();
		// record askRate time for next time
		Bravivio.Utils.SetAskRateTime ();
	}

	#endregion

}
