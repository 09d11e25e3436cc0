// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// ParticleSystem (Shuriken) as state: it emits and ages particle counts with the loop; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ParticleSystemSimulationSpace { Local = 0, World = 1 }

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
		public float startSpeed { get; set; } = 5f;
		public float startSize { get; set; } = 1f;
		public float startRotation { get; set; }
		public Color startColor { get; set; } = Color.white;
		public float gravityModifier { get; set; }
		public float emissionRate { get; set; } = 10f;
		public bool enableEmission { get; set; } = true;
		public float playbackSpeed { get; set; } = 1f;
		public bool playOnAwake { get; set; } = true;
		public int maxParticles { get; set; } = 1000;
		public uint randomSeed { get; set; }
		public ParticleSystemSimulationSpace simulationSpace { get; set; }
		public int safeCollisionEventSize { get { return 0; } }
		public int particleCount { get { return lives.Count; } }
		public bool isPlaying { get { return playing && !paused; } }
		public bool isPaused { get { return paused; } }
		public bool isStopped { get { return !playing && !paused && lives.Count == 0; } }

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
		public void Stop() { Stop(true); }
		public void Stop(bool withChildren)
		{
			foreach (ParticleSystem p in Systems(withChildren)) { p.startHandled = true; p.playing = false; p.paused = false; p.time = 0f; }
		}
		public void Pause() { Pause(true); }
		public void Pause(bool withChildren)
		{
			foreach (ParticleSystem p in Systems(withChildren)) { p.startHandled = true; if (p.playing) p.paused = true; }
		}
		public void Clear() { Clear(true); }
		public void Clear(bool withChildren)
		{
			foreach (ParticleSystem p in Systems(withChildren)) { p.lives.Clear(); p.emitCarry = 0f; }
		}
		public bool IsAlive() { return IsAlive(true); }
		public bool IsAlive(bool withChildren)
		{
			foreach (ParticleSystem p in Systems(withChildren)) if (p.playing || p.lives.Count > 0) return true;
			return false;
		}
		public void Emit(int count)
		{
			for (int i = 0; i < count && lives.Count < maxParticles; i++) lives.Add(startLifetime);
		}
		public void Emit(Vector3 position, Vector3 velocity, float size, float lifetime, Color32 color)
		{
			if (lives.Count < maxParticles) lives.Add(lifetime);
		}
		public void Simulate(float t) { Simulate(t, true, true); }
		public void Simulate(float t, bool withChildren) { Simulate(t, withChildren, true); }
		public void Simulate(float t, bool withChildren, bool restart)
		{
			foreach (ParticleSystem p in Systems(withChildren))
			{
				if (restart) { p.lives.Clear(); p.time = 0f; }
				p.playing = true;
				p.paused = true;
				p.Step(t);
			}
		}

		internal override void EngineUpdate(float dt)
		{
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
