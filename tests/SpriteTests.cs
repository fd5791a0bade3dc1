/*
 * Tests put each sprite effect on an object with a Renderer, send Start and Update, and check the
 * shader name and float properties on the renderer's shared material. A shared helper checks that
 * OnDestroy keeps the effect's shader in play but restores Sprites/Default when the effect is
 * removed in the editor outside play.
 */
using UnityEngine;
using Xunit;

public class SpriteTests
{
	/// <summary>
	/// The Renderer is added first so effect.renderer finds it; Start is left to the caller so
	/// slider fields can be set beforehand.
	/// </summary>
	static T Sprite<T>() where T : MonoBehaviour, new()
	{
		GameObject sprite = new GameObject("Sprite");
		sprite.AddComponent<Renderer>();
		return sprite.AddComponent<T>();
	}

	/// <summary>
	/// In play, removal leaves the effect's shader; in the editor, outside play, it puts the
	/// default back.
	/// </summary>
	static void RemovalRestoresTheDefaultShaderOnlyInTheEditor<T>() where T : MonoBehaviour, new()
	{
		T effect = Sprite<T>();
		effect.gameObject.SendMessage("Start");
		string own = effect.renderer.sharedMaterial.shader.name;

		effect.gameObject.SendMessage("OnDestroy");
		Assert.Equal(own, effect.renderer.sharedMaterial.shader.name);

		// Application's flags are shared statics; the finally restores play mode so a failing
		// removal does not leave later tests in editor mode.
		Application.isPlaying = false;
		Application.isEditor = true;
		try
		{
			effect.gameObject.SendMessage("OnDestroy");
		}
		finally
		{
			Application.isPlaying = true;
			Application.isEditor = false;
		}
		Assert.Equal("Sprites/Default", effect.renderer.sharedMaterial.shader.name);
	}

	[Fact]
	public void EightBitSendsItsSlidersToItsOwnShader()
	{
		EasySprite_8bit_gb effect = Sprite<EasySprite_8bit_gb>();
		effect._Alpha = 0.25f;
		effect._Size = 4;

		effect.gameObject.SendMessage("Start");
		Material material = effect.renderer.sharedMaterial;
		Assert.Equal("EasySprite2D/8BitGB_EasyS2D", material.shader.name);
		// The slider is set to 0.25, but 0.75 is expected on the material.
		Assert.Equal(0.75f, material.GetFloat("_Alpha"));
		Assert.Equal(4f, material.GetFloat("_Size"));
		Assert.Equal(1f, material.GetFloat("_Offset2"));

		effect._Offset = 3;
		effect.gameObject.SendMessage("Update");
		Assert.Equal(3f, material.GetFloat("_Offset2"));
	}

	[Fact]
	public void AdditiveSendsItsAlphaToItsOwnShader()
	{
		EasySprite_Additive effect = Sprite<EasySprite_Additive>();

		effect.gameObject.SendMessage("Start");
		Material material = effect.renderer.sharedMaterial;
		Assert.Equal("EasySprite2D/Additive_EasyS2D", material.shader.name);
		Assert.Equal(0f, material.GetFloat("_Alpha"));

		effect._Alpha = 0.25f;
		effect.gameObject.SendMessage("Update");
		Assert.Equal(0.75f, material.GetFloat("_Alpha"));
	}

	[Fact]
	public void ClipSendsItsAmountsToItsOwnShader()
	{
		EasySprite_Clip effect = Sprite<EasySprite_Clip>();
		effect._ClipLeft = 0.25f;

		effect.gameObject.SendMessage("Start");
		Material material = effect.renderer.sharedMaterial;
		Assert.Equal("EasySprite2D/Clip_EasyS2D", material.shader.name);
		Assert.Equal(0.75f, material.GetFloat("_ClipLeft"));
		Assert.Equal(1f, material.GetFloat("_ClipRight"));
		Assert.Equal(0f, material.GetFloat("_Alpha"));

		// A slider changed after Start is expected to reach the material on the next Update.
		effect._ClipDown = 0.5f;
		effect.gameObject.SendMessage("Update");
		Assert.Equal(0.5f, material.GetFloat("_ClipDown"));
	}

	[Fact]
	public void EightBitRemovalRestoresTheDefaultShaderOnlyInTheEditor()
	{
		RemovalRestoresTheDefaultShaderOnlyInTheEditor<EasySprite_8bit_gb>();
	}

	[Fact]
	public void AdditiveRemovalRestoresTheDefaultShaderOnlyInTheEditor()
	{
		RemovalRestoresTheDefaultShaderOnlyInTheEditor<EasySprite_Additive>();
	}

	[Fact]
	public void ClipRemovalRestoresTheDefaultShaderOnlyInTheEditor()
	{
		RemovalRestoresTheDefaultShaderOnlyInTheEditor<EasySprite_Clip>();
	}
}
