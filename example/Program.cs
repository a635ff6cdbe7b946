// The start: Unity's part for the Collection screen. The arguments are the sausage numbers that
// the save owns before the screen opens; every value printed is read off the screen's objects.
using System;
using UnityEditor;
using UnityEngine;

// Assets go into Resources first, so any load made during the boot or while the screen is built
// finds them.
Host.StoreBlankSounds();
Host.StoreBlankPrefabs();
Host.BootGameMain();
// Each argument is a 1-based sausage number; a repeated one counts twice, and one outside the list
// or not a number throws.
foreach (string no in args) ManagerBase<PlayerData>.Instance.AddSausage(int.Parse(no));

CollectionManager collection = Host.BuildCollection();
// Three frame steps let Start, Update and one-frame coroutines run before any label is read.
for (int i = 0; i < 3; i++) EditorApplication.Step();

Console.WriteLine("Collection  Common " + collection.commonCountLabel.text + "  Rare " + collection.rareCountLabel.text
	+ "  Epic " + collection.epicCountLabel.text + "  Legendary " + collection.legendaryCountLabel.text + "  Coins " + collection.coinLabel.text);

GameObject firstOwned = null;
foreach (Transform card in collection.collectionTran) {
	// The template card is a child of the list too, so it is skipped.
	if (card.gameObject == collection.template) continue;
	Transform rock = card.FindChild("Rock");
	// An active Rock means locked; else an active GetBtn means it can be got; else owned.
	string state = rock.gameObject.activeSelf ? "locked" : card.FindChild("GetBtn").gameObject.activeSelf ? "can be got" : "owned";
	if (rock.gameObject.activeSelf && rock.FindChild("Legendary").gameObject.activeSelf) {
		state += ", needs";
		foreach (string rare in CommonConst.RARE_NAME) state += " " + rare + " " + rock.FindChild(rare + "/CountLabel").GetComponent<UILabel>().text;
	}
	if (state == "owned" && firstOwned == null) firstOwned = card.gameObject;
	// The card's name is parsed as an index into SAUSAGE_DATA_LIST.
	Console.WriteLine(string.Format("  card {0,-3}{1,-28}{2,-10}{3}", card.name, CommonConst.SAUSAGE_DATA_LIST[int.Parse(card.name)].Name,
		card.FindChild("RareSprite/RareLabel").GetComponent<UILabel>().text, state));
}

if (firstOwned == null) {
	Console.WriteLine("No sausage owned: no detail to show.");
	return;
}
collection.SelectSausage(firstOwned);
// Thirty steps at the default 1/60 second give the detail window half a second to fill in.
for (int i = 0; i < 30; i++) EditorApplication.Step();
DetailWindowManager detail = collection.detailWindowManager;
Console.WriteLine("Detail  " + detail.nameLabel.text + "  (" + detail.rareSpriteLabel.text + ", " + detail.sausageCountLabel.text + ")");
Console.WriteLine("  HP " + detail.lifeLabel.text + " " + detail.addLifeLable.text + "  Speed " + detail.speedLabel.text + " " + detail.addSpeedLabel.text
	+ "  Power " + detail.powerLabel.text + " " + detail.addPowerLabel.text);
Console.WriteLine("  Skill " + detail.skillNameLabel.text + ": " + detail.skillTextLabel.text);
Console.WriteLine("  " + detail.updateLabel.text.Replace("\n", " ") + (detail.updateBtn.GetComponent<BoxCollider>().enabled ? "" : " (not enough coins)"));
