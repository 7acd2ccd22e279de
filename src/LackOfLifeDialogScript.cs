using UnityEngine;

// The buy dialog of the larger pack; closing sets the object it was reset with active again.
public class LackOfLifeDialogScript : BuyLifeDialogScript {

	protected override int Price {
		get { return 4; }
	}
}
