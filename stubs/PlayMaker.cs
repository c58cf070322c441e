// Stand-in for the PlayMaker FSM runtime (namespace HutongGames.PlayMaker): the base of the game's
// FSM actions, its variables and its action attributes. The host enters an action with OnEnter.
using System;

namespace HutongGames.PlayMaker {
	public abstract class FsmStateAction {
		public bool Finished { get; private set; }
		public virtual void Reset() {}
		public virtual void OnEnter() {}
		public void Finish() { Finished = true; }
		public void LogError(string text) { Console.Error.WriteLine(GetType().Name + ": " + text); }
	}

	public class FsmString { public string Value; }
	public class FsmInt { public int Value; }
	public class FsmBool { public bool Value; }

	public enum UIHint { Variable }

	[AttributeUsage(AttributeTargets.Class)]
	public class ActionCategoryAttribute : Attribute { public ActionCategoryAttribute(string category) {} }

	[AttributeUsage(AttributeTargets.Class)]
	public class TitleAttribute : Attribute { public TitleAttribute(string title) {} }

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Field)]
	public class TooltipAttribute : Attribute { public TooltipAttribute(string text) {} }

	[AttributeUsage(AttributeTargets.Field)]
	public class RequiredFieldAttribute : Attribute {}

	[AttributeUsage(AttributeTargets.Field)]
	public class UIHintAttribute : Attribute { public UIHintAttribute(UIHint hint) {} }
}
