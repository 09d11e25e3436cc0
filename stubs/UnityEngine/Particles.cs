// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// ParticleSystem (Shuriken) as state: it emits and ages particle counts with the loop; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class ParticleSystem : Component
	{
		readonly List<float> lives = new List<float>();
		bool playing, paused, startHandled;
		float emitCarry;

		public bool loop { get; set; } = true;
		public float duration { get; set; } = 5f;
		public float time { get; set; }
		public float startDelay { get; set; }
		public float startLifetime { get; set; } = 5f;
		public float emissionRate { get; set; } = 10f;
		public bool enableEmission { get; set; } = true;
		public float playbackSpeed { get; set; } = 1f;
		public bool playOnAwake { get; set; } = true;
		public int maxParticles { get; set; } = 1000;

		ParticleSystem[] Systems(bool withChildren)
		{
			return withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this };
		}

		public void Play() { Play(true); }
		public void Play(bool withChildren)
		{
			foreach (ParticleSystem p in Systems(withChildren))
			{
				p.startHandled = true;
				if (!p.playing || p.paused) { if (!p.paused) p.time = 0f; p.playing = true; p.paused = false; }
			}
		}
		public void Emit(int count)
		{
			for (int i = 0; i < count && lives.Count < maxParticles; i++) lives.Add(startLifetime);
		}

		internal override void EngineUpdate(float dt)
		{
			// Play On Awake takes effect at the system's first update in this stub, not at Awake
			// as in Unity.
			if (!startHandled)
			{
				startHandled = true;
				if (playOnAwake) { playing = true; time = 0f; }
			}
			if (paused) return;
			Step(dt * playbackSpeed);
		}

		void Step(float dt)
		{
			for (int i = lives.Count - 1; i >= 0; i--)
			{
				lives[i] -= dt;
				if (lives[i] <= 0f) lives.RemoveAt(i);
			}
			if (!playing) return;
			time += dt;
			if (enableEmission && time > startDelay)
			{
				emitCarry += emissionRate * Mathf.Min(dt, time - startDelay);
				int n = (int)emitCarry;
				emitCarry -= n;
				Emit(n);
			}
			if (time >= duration + startDelay)
			{
				if (loop) time -= duration;
				else { playing = false; time = duration; }
			}
		}
	}
}
