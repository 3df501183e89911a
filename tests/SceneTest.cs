using UnityEngine;
using Xunit;

// The engine stand-in is one scene for the whole process, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene and builds the objects that it needs.</summary>
public abstract class SceneTest {
	protected SceneTest() { Engine.Reset(); }

	/// <summary>An object with components of the given types; a parent makes it a child.</summary>
	protected static GameObject Make(string name, GameObject parent = null, params System.Type[] types) {
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		foreach (var t in types) {
			typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(go, null);
		}
		return go;
	}

	/// <summary>An audio object as the levels hold them: an AudioSource and AudioInGame with two clips.</summary>
	protected static AudioSource Audio(string name) {
		var go = Make(name, null, typeof(AudioSource), typeof(AudioInGame));
		go.GetComponent<AudioInGame>().clips = new[] { new AudioClip { name = "clip1" }, new AudioClip { name = "clip2" } };
		return go.GetComponent<AudioSource>();
	}

	protected static string Playing(AudioSource source) { return source.isPlaying ? source.clip.name : null; }

	protected static Collider Other(string tag) {
		var go = Make(tag, null, typeof(Collider));
		go.tag = tag;
		return go.GetComponent<Collider>();
	}

	protected static Vector2 Offset(GameObject go) { return go.GetComponent<Renderer>().material.mainTextureOffset; }

	protected static void FramesUntil(System.Func<bool> done, int most = 2000) {
		for (int i = 0; i < most && !done(); i++) Engine.Frame();
		Assert.True(done());
	}
}
