// Small working replacement for the Scene Manager plug-in: the scene workflow (screens, groups of
// levels and what follows a group), the level being played, and its FSM action base.
using System.Linq;
using HutongGames.PlayMaker;

public enum SMWorkflowActionType { LoadNextLevel, LoadScreen }

public class SMLevelProgress {
	public string CurrentLevelId;
	public SMLevelProgress Copy() => (SMLevelProgress)MemberwiseClone();
}

public class SMSceneManager {
	public string FirstScreen, FirstScreenAfterGroup, FirstScreenAfterLastLevel;
	public SMWorkflowActionType ActionAfterGroup;
	// The groups in order, each with its levels in order.
	public (string Group, string[] Levels)[] Groups;
	public SMLevelProgress LevelProgress = new SMLevelProgress();

	public string FirstGroup => Groups[0].Group;
	public string FirstLevel => Groups[0].Levels.FirstOrDefault();
	public string[] LevelsInGroup(string group) => Groups.FirstOrDefault(g => g.Group == group).Levels ?? new string[0];
	public string GroupOfLevel(string level) => Groups.FirstOrDefault(g => g.Levels.Contains(level)).Group;
}

public abstract class SMFsmStateAction : FsmStateAction {
	public override void OnEnter() { DoEnter(); }
	public abstract void DoEnter();
}

public static class SMInitializeSceneManager {
	public static SMSceneManager sceneManager;
}

public class SMTakeLevelProgressSnapshot : SMFsmStateAction {
	public static SMLevelProgress snapshot;

	public override void DoEnter() {
		snapshot = SMInitializeSceneManager.sceneManager.LevelProgress.Copy();
		Finish();
	}
}
