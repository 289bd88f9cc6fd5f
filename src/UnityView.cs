/*
 * MonoBehaviour view for one game entity: Link ties it to the entity, subscribes it to the
 * entity's rotation and scale changes and plays the spawn effects. Effects are found per phase on
 * the same GameObject; the view effects set how long to wait before onShown or onHidden runs, and
 * onHidden unlinks the view, deactivates it and returns it to the ViewService pool.
 */
using System.Collections.Generic;
using System.Linq;
using Entitas;
using Entitas.Unity;
using UnityEngine;

public class UnityView :
	MonoBehaviour,
	IView,
	IRotationListener,
	IScaleListener {

	protected GameEntity _linkedEntity;
	/// <summary>
	/// Keyed by phase; Awake fills both, and ToDictionary throws if two components share a phase.
	/// </summary>
	Dictionary<EffectPhase, ViewEffects>  _viewEffects;
	Dictionary<EffectPhase, AudioEffects> _audioEffects;

	protected static ViewService viewService { get { return GameServices.viewService; } }
	protected static AudioService audioService { get { return GameServices.audioService; } }
	protected static RandomService viewRandomService { get { return AppServices.viewRandomService; } }

	#region IView
	public string assetName { get; set; }

	#region ITransformable
	public virtual Vector3 position {
		get { return transform.localPosition; }
		set { transform.localPosition = value; }
	}
	public virtual Quaternion rotation {
		get { return transform.localRotation; }
		set { transform.localRotation = value; }
	}
	public virtual Vector3 scale {
		get { return transform.localScale; }
		set { transform.localScale = value; }
	}
	#endregion

	#region Initialize
	public virtual void Awake() {
		_viewEffects = GetComponents<ViewEffects>()
			.ToDictionary(effects => effects.phase);
		_audioEffects = GetComponents<AudioEffects>()
			.ToDictionary(effects => effects.phase);
	}

	public virtual void Link(IEntity entity, IContext context) {
		// The cast requires a GameEntity; any other IEntity throws here.
		_linkedEntity = (GameEntity)entity;
		gameObject.Link(entity, context);
		_linkedEntity.AddRotationListener(this);
		_linkedEntity.AddScaleListener(this);
		show(animated: true);
	}
	#endregion

	#region Component Events
	public virtual void OnRotation(GameEntity entity, Quaternion value) {
		rotation = value;
	}
	public virtual void OnScale(GameEntity entity, Vector3 value) {  
		scale = value;
	}
	#endregion
	#endregion

	#region Animations
	protected virtual void show(bool animated) {
		gameObject.SetActive(true);
		if (animated) {
			StartEffectPhase(EffectPhase.Spawn);
		} else {
			onShown();
		}
	}
	protected virtual void onShown() {
		
	}

	protected virtual void hide(bool animated) {
		if (animated) {
			StartEffectPhase(EffectPhase.Despawn);
		} else {
			onHidden();
		}
	}
	
	/// <summary>
	/// Clears the entity link before pooling, so a reused view can be linked again.
	/// </summary>
	protected virtual void onHidden() {
		gameObject.Unlink();
		_linkedEntity = null;
		gameObject.SetActive(false);
		viewService.PushToPool(this);
	}

	#region Effects
	public virtual void StartEffectPhase(EffectPhase effectPhase) {
		viewEffect(effectPhase);
		audioEffect(effectPhase);
	}

	void viewEffect(EffectPhase effectPhase) {
		ViewEffects viewEffects;
		var duration = 0.0f;
		if (_viewEffects.TryGetValue(effectPhase, out viewEffects)) {
			foreach (var viewEffect in viewEffects.viewEffects) {
				var iViewEffect = viewEffect.GetComponent<IViewEffect>();
				// The phase lasts as long as its longest effect, e.g. runs returning 0.3 and 0.5
				// give 0.5; with no ViewEffects for the phase it stays 0.
				duration = Mathf.Max(duration, iViewEffect.Run(this.gameObject));
			}
		}
		switch (effectPhase) {
			// Invoke takes method names as strings, so renaming onShown or onHidden breaks these
			// calls.
			case EffectPhase.Spawn:     Invoke("onShown", duration);  break;
			case EffectPhase.Despawn:   Invoke("onHidden", duration); break;
		}
	}

	void audioEffect(EffectPhase effectPhase) {
		AudioEffects audioEffects;
		if (_audioEffects.TryGetValue(effectPhase, out audioEffects)) {
			// Picks one clip at random from this phase's clips each time the phase starts.
			var audioClip = viewRandomService.Element(audioEffects.audioClips);
			audioService.QueueAudio(audioClip.Wrap(), audioEffects.volume, audioEffects.volumeRange);
		}
	}
	#endregion
	#endregion
}
