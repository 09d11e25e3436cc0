/*
 * Configures legacy Animation states from serialized per-animation entries and routes playback by
 * name. AnimationProperties owns a list of AnimationEntry objects. Reload gives each entry a back
 * reference, pushes its speed, layer, events and mixing transforms into the Animation, and indexes
 * it by name. After that, the entries' property setters keep the matching state in step.
 * CharacterAnimationSets maps logical names to per-mode state names, RMCComputer turns pelvis
 * motion into root movement, and smaller components follow bones, reparent, cross-fade movement
 * clips and forward the events the entries add.
 */
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("Animation/Animation Properties")]
public class AnimationProperties : MonoBehaviour {
	public Animation _anim;
	public List<AnimationEntry> propertyList;
	public List<Transform> affectedTransforms;
	/// <summary>
	/// Filled only by Reload, so lookups made before Awake find nothing, and a name listed twice
	/// keeps the later entry.
	/// </summary>
	Dictionary<string, AnimationEntry> _indexByName = new Dictionary<string, AnimationEntry>();
	
	
	
	
	// Reload
	public void Reload() {
		// The back reference must be set before Apply, which returns at once without props. Each
		// Apply also sets the Animation's default clip, so the last entry in the list ends up as
		// the default.
		foreach (var entry in this.propertyList) {
			entry.props = this;
			entry.Apply();
			_indexByName[entry.name] = entry;
		}
	}

	/// <summary>
	/// The entry of that animation (entries are indexed by Reload).
	/// </summary>
	public AnimationEntry this[string name] {
		// Throws KeyNotFoundException for a name Reload has not indexed, unlike MultiplyAnimSpeed,
		// which ignores unknown names.
		get { return _indexByName[name]; }
	}

	public void SyncLayer(int layer) {
		_anim.SyncLayer(layer);
	}
	
	
	// Awake
	void Awake() {
		// When no Animation is assigned it is fetched here, then the entries are applied.
		if (this._anim != null) {
			this.Reload();
		}
		else {
			// GetComponent gives null when the object has no Animation; Reload still runs, and
			// each entry's Apply then returns early.
			this._anim = this.GetComponent<Animation>();
			this.Reload();
		}
	}
	
	// Multiply a single animation's speed
	public void MultiplyAnimSpeed(float mul, string nm) {
		AnimationEntry current;
		if (this._indexByName.TryGetValue(nm, out current))
		{
			// Goes through the setter, so the state is refreshed: speed 30 with multiplier 1,
			// multiplied by 2, gives multiplier 2 and state speed 60. A mul of 1 pushes nothing.
			current.speedMultiplier *= mul;
		}
	}
}

[System.Serializable]
public partial class AnimationEntry {
	/// <summary>
	/// Editor tab selection; the constructor sets it to none and the copy constructor leaves it at
	/// none.
	/// </summary>
	[HideInInspector]
	public EventTab tab;
	public AnimationProperties props;
	public string name;
	public List<EventTrigger> events;
	public bool addMixing;
	public List<MixingTransform> mixingTransforms;
	/// <summary>
	/// Shared by every entry of every object and keyed only by animation name, so the clip list
	/// cached by the first object to use a name serves later lookups of that name.
	/// </summary>
	public static Dictionary<string, List<AnimationClip>> clipLookup = null;
	/// <summary>
	/// These backing fields are serialized directly; writing them bypasses the setters, so the
	/// state changes only through the properties or Apply.
	/// </summary>
	public float _speed;
	public float _speedMultiplier;
	public int _layer;
	public float _fadeInTime;

	public enum EventTab {
		none,
		events,
		mixingTransforms
	}
	
	[System.Serializable]
	public class EventTrigger {
		public EventTrigger() {
		}

		public EventTrigger(EventTrigger src) {
			this.normalizedTime = src.normalizedTime;
			this.stringParameter = src.stringParameter;
			this.requiredWeight = src.requiredWeight;
			this.options = src.options;
		}
		public string stringParameter;
		public float requiredWeight;
		public float normalizedTime;
		public SendMessageOptions options;
	}
	
	[System.Serializable]
	public partial class MixingTransform {
		public MixingTransform() {}
		/// <summary>
		/// Copies the path, not the transform, and resolves it again under the new props' object;
		/// with null props the transform stays null.
		/// </summary>
		public MixingTransform(MixingTransform src, AnimationProperties props) {
			this.recursive = src.recursive;
			this.path = src.path;
			if (props != null) {
				this.Locate(props);
			}
		}
		public void SetPath(Transform root) {
			this.path = this.transform.GetPath(root);
		}

		public void Locate(AnimationProperties props) {
			Transform tf = null;
			// An empty path resolves to props' own transform; a path with no match leaves
			// transform null, and it is passed on as null when mixing transforms are added.
			this.transform = TryFindByPath(props.transform, this.path, out tf)? tf: null;
		}

		public Transform transform;
		public bool recursive;
		public string path;

		/// <summary>
		/// Finds the transform at path under root (the root itself for an empty path).
		/// </summary>
		static bool TryFindByPath(Transform root, string path, out Transform found) {
			// Transform.Find takes a slash-separated path of child names relative to root, such as
			// "Hips/Spine".
			found = string.IsNullOrEmpty(path) ? root : root.Find(path);
			return found != null;
		}
	}

	/// <summary>
	/// Props must be non-null, and its Animation must hold a state of this name, because the
	/// setters below write to that state.
	/// </summary>
	public AnimationEntry(AnimationProperties props, string name) {
		this.props = props;
		this.name = name;
		this.events = new List<EventTrigger>();
		this.mixingTransforms = new List<MixingTransform>();
		this.tab = EventTab.none;
		this.addMixing = false;
		this.fadeInTime = 0f;
		// Assignment runs right to left: speedMultiplier goes from 0 to 1 and pushes 1 × 0 = 0,
		// then speed goes from 0 to 1 and pushes 1 × 1 = 1. Layer and fade-in are already 0, so
		// their setters push nothing.
		this.speed = this.speedMultiplier = 1f;
		this.layer = 0;
		AnimationClip[] clips = AnimationUtility.GetAnimationClips(this.props.gameObject);
		if (clipLookup == null) {
			clipLookup = new Dictionary<string, List<AnimationClip>>();
		}
		List<AnimationClip> cachedClips;
		// On a cache hit, a clip of this name in the stored list sets speed to its frame rate; for
		// example, a 30 fps clip gives speed 30. With no match there, the search falls through to
		// this object's own clips.
		if (clipLookup.TryGetValue(name, out cachedClips)) {
			foreach (var c in cachedClips) {
				if (c.name == this.name) {
					this.speed = c.frameRate;
					return;
				}
			}
		}
		else {
			// On a cache miss, this object's clips are stored under the name before they are
			// searched.
			cachedClips = new List<AnimationClip>(clips);
			clipLookup [this.name] = cachedClips;
		}
		foreach (var c in clips) {
			if (c.name == this.name) {
				this.speed = c.frameRate;
				return;
			}
		}
		// If no clip has this name, speed stays at 1.
		return;
	}

	/// <summary>
	/// Events are copied one by one, and mixing transforms are copied and located again under
	/// newProps.
	/// </summary>
	public AnimationEntry(AnimationEntry ae, AnimationProperties newProps) {
		this.props = newProps;
		this.name = ae.name;
		// Speed is set while the multiplier is still 0, so the first push writes 0; the next line
		// then writes speed × multiplier.
		this.speed = ae.speed;
		this.speedMultiplier = ae.speedMultiplier;
		this.layer = ae.layer;
		this.fadeInTime = ae.fadeInTime;
		this.addMixing = ae.addMixing;
		this.events = ae.events.ConvertAll<EventTrigger>(x => new EventTrigger(x));
		this.mixingTransforms = ae.mixingTransforms.ConvertAll<MixingTransform>(x => new MixingTransform(x, newProps));
	}

	public float speed {
		get {
			return this._speed;
		}
		set {
			// These setters act only on a change and write speed × multiplier into the named
			// state; without props, only the field changes. For example, speed 30 with multiplier
			// 0.5 gives state speed 15.
			if (this._speed != value) {
				this._speed = value;
				if (this.props == null) {
					return;
				}
				this.props._anim[this.name].speed = value * this.speedMultiplier;
			}
		}
	}

	public float speedMultiplier {
		get {
			return this._speedMultiplier;
		}
		set {
			if (this._speedMultiplier != value) {
				this._speedMultiplier = value;
				if (this.props == null) {
					return;
				}
				this.props._anim[this.name].speed = value * this.speed;
			}
		}
	}

	public int layer {
		get {
			return this._layer;
		}
		set {
			if (this._layer != value) {
				this._layer = value;
				if (this.props == null) {
					return;
				}
				this.props._anim[this.name].layer = value;
			}
		}
	}

	public float fadeInTime {
		get {
			return this._fadeInTime;
		}
		set {
			if (value != this._fadeInTime) {
				this._fadeInTime = value;
				if (this.props == null) {
					return;
				}
				// Sets fadeInTime on the entry indexed under this name. For that same entry the
				// field already matches, so the nested set stops; for a different instance the
				// value is copied across. A name that has not been indexed throws.
				this.props[this.name].fadeInTime = value;
			}
		}
	}
	public void PasteEvents(List<EventTrigger> from) {
		// Deep copy, so later edits to either list leave the other unchanged.
		this.events = from.ConvertAll<EventTrigger>(x => new EventTrigger(x));
	}
	public void SortArrays() {
		// Sorts ascending by normalizedTime; List.Sort is not stable, so events at equal times may
		// swap places.
		this.events.Sort(delegate(EventTrigger x, EventTrigger y) {
			return x.normalizedTime.CompareTo(y.normalizedTime);
		});
	}
	public void AddEvent() {
		EventTrigger et = new EventTrigger();
		et.stringParameter = "";
		// New events fire at 10% of the clip and require a receiver.
		et.requiredWeight = 0.1f;
		et.normalizedTime = 0.1f;
		et.options = SendMessageOptions.RequireReceiver;
		this.events.Add(et);
	}
	public void AddMixingTransform() {
		MixingTransform mt = new MixingTransform();
		mt.transform = null;
		mt.recursive = false;
		mt.path = "";
		this.mixingTransforms.Add(mt);
	}
	void ApplyMixingTransforms() {
		if (this.addMixing) {
			foreach (var m in this.mixingTransforms) {
				// Each call adds one transform to the state's mixing set; recursive includes its
				// children.
				this.props._anim[this.name].AddMixingTransform(m.transform, m.recursive);
			}
		}
	}
	public void Apply() {
		// Past this check, the named clip and state must exist, because they are used without
		// checks.
		if (this.props == null || this.props._anim == null)
			return;
		 var target = this.props._anim;
		// Wrap mode, default clip and culling apply to the whole Animation, so each entry applied
		// overwrites the previous entry's choices.
		target.wrapMode = WrapMode.Loop;
		target.clip = target.GetClip(this.name);
		target.cullingType = AnimationCullingType.BasedOnRenderers;
		var state = target[this.name];
		state.speed = this.speedMultiplier * this.speed;
		state.layer = this.layer;

		var events = target.clip.events;
		target.RemoveAllEvents();
		foreach (var evt in events) {
			target.RemoveEvent(evt);
		}
		// Each trigger becomes an event at normalizedTime × clip length; for example, 0.25 of a 2
		// s clip fires at 0.5 s. The event calls OnAnimationEvent with the trigger's string, which
		// PlayerAnimationEvents forwards as a message name.
		foreach (var evt in this.events) {
			var e = new AnimationEvent();
			e.stringParameter = evt.stringParameter;
			e.objectReferenceParameter = null;
			e.floatParameter = 0;
			e.messageOptions = evt.options;
			e.time = evt.normalizedTime * target.clip.length;
			e.intParameter = 0;
			e.functionName = "OnAnimationEvent";
			target.AddEvent(e);
		}
		this.ApplyMixingTransforms();
		this.props._anim[this.name].blendMode = AnimationBlendMode.Blend;
	}
}

// Animation Speed Multiplier class
public class AnimationSpeedMultiplier : MonoBehaviour {
	public const float MIN_MULTIPLIER = 0f;
	public const float MAX_MULTIPLIER = 3f;
	public List<AnimationSpeedInfo> anims;
	public float globalSpeedMultiplier;
	
	CharacterAnimationSets _anim;
	
	internal struct FadeInfo {
		public float targetValue;
		public float duration;
		public FadeInfo(float targetValue, float duration) {
			this.targetValue = targetValue;
			this.duration = duration;
		}
	}
}

[System.Serializable]
public class AnimationSpeedInfo {
	public string animation;
	public float speedMultiplier;
	
	/// <summary>
	/// Internal fields are not serialized; the first two constructors leave state unset.
	/// </summary>
	internal float originalSpeed;
	internal AnimationState state;
	public AnimationSpeedInfo(string animation) {
		this.animation = animation;
	}
	
	public AnimationSpeedInfo(string animation, float speedMultiplier) {
		this.animation = animation;
		this.speedMultiplier = speedMultiplier;
	}
	
	public AnimationSpeedInfo(string animation, float speedMultiplier, AnimationState state) {
		this.animation = animation;
		this.speedMultiplier = speedMultiplier;
		this.state = state;
	}
}

// Animation function locks
public partial class CharacterAnimationSets : MonoBehaviour, System.Collections.IEnumerable {
	public enum AnimationMode {
		DEFAULT = 0,
		OFFENSE = 1,
		ANY = 99
	}
	Animation _anim;
	AnimationProperties _props;
	public bool generateExceptions = false;
	
	public AnimationMode mode;
	/// <summary>
	/// Inside this class, AnimationEntry means the nested type below, not the entry type used by
	/// AnimationProperties.
	/// </summary>
	public AnimationEntry[] animations;
	
	Dictionary<object, AnimationMode> objects;
	
	/// <summary>
	/// While this is null, the indexer treats every name as a state name.
	/// </summary>
	Dictionary<string, AnimationEntry> anims;
	
	[System.Serializable]
	public class AnimationForMode {
		public AnimationMode mode;
		public string name;
	}
	[System.Serializable]
	public class AnimationEntry {
		public string animationName;
		public AnimationForMode[] animationsPerMode;
	}
	
	/// <summary>
	/// Each playback method resolves the name through the indexer and acts on the resolved state's
	/// name; an unresolved name does nothing unless generateExceptions makes the indexer throw.
	/// </summary>
	public void Stop(string name) {
		AnimationState state = this[name];
		if (state != null) {
			this._anim.Stop(state.name);
		}
	}
	public void Blend(string name, float value) {
		AnimationState state = this[name];
		if (state != null) {
			this._anim.Blend(state.name, value);
		}
	}
	public void Blend(string name, float value, float fadeTime) {
		AnimationState state = this[name];
		if (state != null) {
			this._anim.Blend(state.name, value, fadeTime);
		}
	}
	public void CrossFade(string name) {
		AnimationState state = this[name];
		if (state != null) {
			this._anim.CrossFade(state.name);
		}
	}
	public void CrossFade(string name, float fadeTime) {
		AnimationState state = this[name];
		if (state != null) {
			this._anim.CrossFade(state.name, fadeTime);
		}
	}
	public void SyncLayer(int layer) {
		this._props.SyncLayer(layer);
	}
	public void Sample() {
		this._anim.Sample ();
	}

	/// <summary>
	/// The state playing the named animation in the current mode (an entry's ANY mode serves every
	/// mode); a name with no entry is a state name.
	/// </summary>
	public AnimationState this[string name] {
		get {
			AnimationEntry entry;
			if (this.anims != null && this.anims.TryGetValue(name, out entry)) {
				// The first mapping in array order that matches the mode or is ANY wins. For
				// example, mode OFFENSE with [DEFAULT→a, ANY→b, OFFENSE→c] returns b.
				foreach (var m in entry.animationsPerMode) {
					if (m.mode == this.mode || m.mode == AnimationMode.ANY) {
						return this._anim[m.name];
					}
				}
			}
			// This line is also reached when an entry has no mapping for the mode; Animation's
			// indexer gives null for an unknown name.
			AnimationState state = this._anim[name];
			if (state == null && this.generateExceptions) {
				throw new KeyNotFoundException(name);
			}
			return state;
		}
	}

	/// <summary>
	/// Enumerates the Animation's states directly, ignoring the mode mappings.
	/// </summary>
	public System.Collections.IEnumerator GetEnumerator() {
		return this._anim.GetEnumerator();
	}
}

// Movement anim class
public partial class CharacterMovementAnimation : MonoBehaviour {
	public enum MovementType {
		none,
		idle,
		walk
	}
	
	public enum HorizontalDirection {
		none,
		forward,
		backward,
		right,
		left
	}
	
	Transform target;
	public Animation animation;
	public string walkAnimation;
	public string walkBackAnimation;
	public string strafeLeftAnimation;
	public string strafeRightAnimation;
	public string idleAnimation;
	protected string currentAnimation;
	public float idleThreshold;
	public float strafeThreshold;
	
	/// <summary>
	/// The movement type (readonly).
	/// </summary>
	public MovementType movementType {
		get;
		protected set;
	}
	
	/// <summary>
	/// The horizontal direction (readonly).
	/// </summary>
	public HorizontalDirection horizontalDirection {
		get;
		protected set;
	}
	
	void Start() {
	}
	
	void OnEnable() {
		// The name is cleared so PlayForType's same-name check does not skip it, and it is
		// replayed a frame later; an empty name plays nothing.
		string animationName = this.currentAnimation;
		this.currentAnimation = "";
		this.StartCoroutine(this.ApplyInitialAnimation(animationName));
	}
	
	System.Collections.IEnumerator ApplyInitialAnimation(string animationName) {
		yield return 1;
		this.PlayForType(animationName);
	}

	/// <summary>
	/// Cross-fades to the named animation unless it is already the current one.
	/// </summary>
	public void PlayForType(string name) {
		// Skipping a repeat keeps a per-frame call from restarting the cross-fade.
		if (string.IsNullOrEmpty(name) || name == this.currentAnimation) {
			return;
		}
		this.currentAnimation = name;
		this.animation.CrossFade(name);
	}
}

// Bone follow
public class FollowBone : MonoBehaviour {
	public string boneName;
	Transform bone;
	Transform trans;
	void Awake() {
		this.trans = this.transform;
		this.bone = this.trans.GetParentByName(this.boneName);
	}
	/// <summary>
	/// LateUpdate runs after animation has posed the bone, so the copy uses this frame's pose.
	/// </summary>
	void LateUpdate() {
		this.trans.position = this.bone.position;
		this.trans.rotation = this.bone.rotation;
	}
	public void ForceUpdate()
	{
		this.trans.position = this.bone.position;
		this.trans.rotation = this.bone.rotation;
	}

}

// Limb lookup
public class LimbLookup : MonoBehaviour {
	public List<Limb> limbs;
	Dictionary<string, Limb> limbLookup;
	bool initialized;

	[System.Serializable]
	public class Limb {
		public string name;
		public Transform bone;
	}
}

// Parent to limb
public class ParentToLimb : MonoBehaviour {
	public Transform transformToParentTo;
	public bool positionToLimb;
	public bool alignWithLimb;
	public bool rescale;
	protected void Awake() {
		if (this.transformToParentTo != null) {
			ParentToLimb.Reparent (this.transformToParentTo, this.transform, this.positionToLimb, this.alignWithLimb, this.rescale);
		}
	}
	
	public static void Reparent(Transform parent, Transform child, bool zeroPosition, bool zeroRotation, bool resetScale) {
		if (zeroPosition) {
			child.position = parent.position;
		}
		if (zeroRotation) {
			child.rotation = parent.rotation;
		}
		// The world position is saved before parenting and restored afterwards unless the child
		// was snapped, so an unsnapped child stays where it was in the world.
		var prev = child.position;
		child.parent = parent;
		if (!zeroPosition) {
			child.position = prev;
		}
		if (resetScale && child.localScale != Vector3.one) {
			child.localScale = Vector3.one;
		}
	}
}

[AddComponentMenu("Animation/Player Animation Events")]
public class PlayerAnimationEvents : MonoBehaviour {
	public GameObject forwardTo;
	void Start() {
	}
	public void Forward(string func) {
		// Missing receivers are ignored, but forwardTo must be assigned.
		this.forwardTo.SendMessage(func, SendMessageOptions.DontRequireReceiver);
	}
	/// <summary>
	/// The animation events AnimationEntry adds: their string names the function to forward.
	/// </summary>
	public void OnAnimationEvent(string func) {
		this.Forward(func);
	}
}

// Customized RMC
[AddComponentMenu("Mixamo/Root Motion Computer (Customized)")]
public partial class RMCComputer : MonoBehaviour {
	public enum RootMotionComputationMode {
		ZTranslation,
		XZTranslation,
		TranslationAndRotation
	}
	public Transform rootNode;
	public Animation anim;
	public Transform pelvis;
	public bool isManagedExternally;
	public RootMotionComputationMode computationMode;
	public bool applyMotionToRootTransform = true;
	public bool isDebugMode;
	public float debugGizmoSize = 70;
	/// <summary>
	/// Initialize sets this flag; the next LateUpdate only re-initializes and clears it, so root
	/// motion starts a frame later.
	/// </summary>
	private bool isFirstFrame;
	private List<AnimationState> states;
	void Start() {
		ValidateReferences();
		Initialize();

	}
	
	void LateUpdate()	{
		if (this.isManagedExternally)
		{
			return;
		}
		ValidateReferences();
		if (this.isFirstFrame)
		{
			Initialize ();
			this.isFirstFrame = false;
			return;
		}
		ComputeRootMotion ();
	}
	
	public void Initialize() {
		this.states = new List<AnimationState>();
		// Each state is set to layer -5, weight 0 and additive, then overwritten to layer 0,
		// weight 1 and Blend, so only the latter values remain.
		foreach (AnimationState state in this.anim)
		{	
			state.layer = -5;
			state.enabled = true;
			state.weight = 0f;
			state.blendMode = AnimationBlendMode.Additive;
			this.states.Add(state);
			state.layer = 0;
			state.enabled = true;
			state.weight = 1f;
			state.blendMode = AnimationBlendMode.Blend;
		}
		this.anim.Play ();
		this.isFirstFrame = true;
	}
	
	void ValidateReferences() {
		if (this.rootNode == null)
		{
			this.rootNode = this.transform;
			Debug.LogWarning ("Root Motion not defined; defaulting to object's transform.");
		}
		if (this.pelvis == null)
		{
			SkinnedMeshRenderer skin = this.GetComponent<SkinnedMeshRenderer>();
			if (skin != null)
			{	
				// The first skin bone whose name contains "pelvis" in any case becomes the pelvis.
				// Only a SkinnedMeshRenderer on this object is searched; without one,
				// ComputeRootMotion does nothing.
				foreach (Transform bone in skin.bones)
				{
					if (!bone.name.ToLower().Contains("pelvis")) {
						continue;
					}
					this.pelvis = bone;
					Debug.LogWarning (string.Format("Root Motion not defined; using {0}", bone.name, false));
					break;
				}
			}
		}
	}
	
	void SetupAnimInfo(AnimationState aState) {
		if (this.isFirstFrame)
		{
			aState.layer = 0;
			aState.enabled = true;
			aState.weight = 1f;
			aState.blendMode = AnimationBlendMode.Blend;
		}
	}
	
	/// <summary>
	/// Moves the root by the pelvis's offset (along z, x and z, or also turning with it, by the
	/// mode) and puts the pelvis back, so the animation's motion carries the character.
	/// </summary>
	public void ComputeRootMotion() {
		if (this.pelvis == null) {
			return;
		}
		// For example, a pelvis local position of (0.2, 0.9, 1.5) gives an offset of (0, 0, 1.5)
		// in ZTranslation and (0.2, 0, 1.5) otherwise; height never moves to the root.
		Vector3 offset = this.pelvis.localPosition;
		if (this.computationMode == RootMotionComputationMode.ZTranslation) {
			offset = new Vector3(0f, 0f, offset.z);
		}
		else {
			offset.y = 0f;
		}
		if (this.applyMotionToRootTransform) {
			this.rootNode.position += this.rootNode.TransformDirection(offset);
			if (this.computationMode == RootMotionComputationMode.TranslationAndRotation) {
				// The root turns by the pelvis's local yaw, and the pelvis's whole local rotation
				// is reset, not only its yaw.
				this.rootNode.rotation *= Quaternion.Euler(0f, this.pelvis.localEulerAngles.y, 0f);
				this.pelvis.localRotation = Quaternion.identity;
			}
		}
		// This runs even when applyMotionToRootTransform is false, so the motion is then dropped;
		// in the ZTranslation example the pelvis ends at (0.2, 0.9, 0).
		this.pelvis.localPosition -= offset;
	}

	public void ResetPelvisPosition() {
		if (this.pelvis != null)
		{
			this.pelvis.localPosition = Vector3.zero;
		}
	}

	void OnDrawGizmos() {
		if (!this.isDebugMode)
		{
			return;
		}
		if (this.rootNode == null)
		{
			return;
		}
		if (this.pelvis == null)
		{
			return;
		}
		Gizmos.DrawWireSphere (this.rootNode.position, this.debugGizmoSize);
		Gizmos.DrawWireSphere (this.pelvis.position, this.debugGizmoSize);
	}
}
