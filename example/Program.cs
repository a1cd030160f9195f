// PLAYS A STAGE AS A PLAYER WOULD: dotnet run --project example -- CHAPTER STAGE win|lose
using UnityEngine;

int stage = int.Parse(args[1]);
Stage.Begin(int.Parse(args[0]), stage);
Stage.Show("stage started", 0.1f);
Stage.Show("intro ended", 3.2f);
Stage.Tap("LoadRescoursesAfterFadeOut");
Stage.Show("mission text tapped", 0.1f);
if (args[2] == "win") {
	while (GameObject.Find("Stage_Completed(Clone)") == null) {
		Stage.Shoot();
		Stage.Show("shot", 1);
	}
	if (stage == 15) {
		return;
	}
	Stage.Tap("RestartGame");
	Stage.Show("next tapped", 0.1f);
} else {
	Stage.Controller.GameOver();
	Stage.Show("player hit", 0.1f);
	Stage.Show("game over", 2);
	Stage.Tap("RestartGame");
	Stage.Show("retry tapped", 0.1f);
}
Stage.Show("intro ended", 3.2f);
