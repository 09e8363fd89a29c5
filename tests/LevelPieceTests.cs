using UnityEngine;
using Xunit;

// The pieces a level is built of, each hit or entered by a ball.
public class LevelPieceTests : Fresh
{
	readonly GameObject ball = Host.BallPrefab();

	void Hit(Component target, float speed = 8) =>
		target.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = ball, relativeVelocity = new Vector2(speed, 0) });

	static T Button<T>() where T : Component, new()
	{
		var button = Host.Add<T>(typeof(T).Name);
		button.gameObject.AddComponent<Animator>().enabled = false;
		button.gameObject.AddComponent<SpriteRenderer>();
		button.gameObject.AddComponent<AudioSource>();
		return button;
	}

	[Fact]
	public void AHitButtFadesItsBarOut()
	{
		var button = Button<Butt>();
		button._Palka = Host.Add<SpriteRenderer>("Palka").gameObject;
		button.ButtGreen = new Sprite();
		Engine.Frame();
		Hit(button);
		Assert.Same(button.ButtGreen, button.GetComponent<SpriteRenderer>().sprite);
		Assert.True(button.GetComponent<Animator>().enabled && button.GetComponent<AudioSource>().isPlaying);
		Engine.Run(1.5f);
		Assert.False(button._Palka.activeSelf);
		Assert.True(button == null);
	}

	[Fact]
	public void AHitButtCollFadesItsBarInWithItsCollider()
	{
		var button = Button<ButtColl>();
		button._Palka = Host.Add<SpriteRenderer>("Palka", active: false).gameObject;
		var collider = button._Palka.AddComponent<BoxCollider2D>();
		collider.enabled = false;
		Engine.Frame();
		Hit(button);
		Assert.True(button._Palka.activeSelf);
		Engine.Frame();
		Assert.False(collider.enabled);
		Engine.Run(1.5f);
		Assert.True(collider.enabled);
	}

	[Fact]
	public void ABlockBreaksOnTheThirdHardHit()
	{
		var block = Host.Add<Destructible>("Destructible");
		block.gameObject.AddComponent<SpriteRenderer>();
		Engine.Frame();
		Hit(block, 3);
		Hit(block);
		Hit(block);
		Engine.Frame();
		Assert.True(block != null);
		Hit(block);
		Engine.Frame();
		Assert.True(block == null);
	}

	[Fact]
	public void BlocksFallWhenTheBallHitsThem()
	{
		var block = Host.Add<Rigidbody2D>("AddRigidBody");
		block.gravityScale = 0;
		var late = Host.Add<Rigidbody2D>("AddRigidBody1");
		late.bodyType = RigidbodyType2D.Static;
		Hit(block.gameObject.AddComponent<AddRigidBody>());
		Hit(late.gameObject.AddComponent<AddRigidBody1>());
		Assert.Equal(1, block.gravityScale);
		Engine.Run(0.2f);
		Assert.Equal(RigidbodyType2D.Static, late.bodyType);
		Engine.Run(0.2f);
		Assert.Equal(RigidbodyType2D.Dynamic, late.bodyType);
	}

	[Fact]
	public void AForceFieldPushesTheBall()
	{
		var field = Host.Add<LawGun>("LawGun");
		var sound = field.gameObject.AddComponent<AudioSource>();
		field.UPSpeed = 10;
		field.Right = true;
		field.RLSpeed = 5;
		Engine.Frame();
		field.SendMessage("OnTriggerStay2D", ball.GetComponent<Collider2D>());
		sound.time = 0.5f;
		field.SendMessage("OnTriggerStay2D", ball.GetComponent<Collider2D>());
		Assert.Equal(0.5f, sound.time);
		var force = ball.GetComponent<Rigidbody2D>().totalForce;
		Assert.Equal(10, force.x, 3);
		Assert.Equal(20, force.y, 3);
	}

	[Fact]
	public void TriggersRemoveOrShowObjectsAndGiveThreeSeconds()
	{
		var remover = Host.Add<EnterDestroy>("EnterDestroy");
		remover.Object = Host.Make("Wall");
		var shower = Host.Add<EnterTrue>("EnterTrue");
		shower.Object = Host.Make("Bridge", active: false);
		var shoot = Host.Add<Shoot>("ARM");
		shoot.enabled = false;
		var seconds = Host.Add<AddDeadSec>("AddDeadSec");
		seconds.Shoot = shoot;
		foreach (Component trigger in new Component[] { remover, shower, seconds }) Host.Enter(trigger.gameObject, ball);
		Engine.Frame();
		Assert.True(remover.Object == null && remover == null);
		Assert.True(shower.Object.activeSelf && shower.gameObject == null);
		Assert.Equal(3, shoot.DeadSeconds);
	}

	[Fact]
	public void ObjectsAreRemovedAfterTheirTimeOrOnATap()
	{
		var timed = Host.Add<Destroy>("Destroy");
		timed.DestroyTime = 1;
		var touched = Host.Add<DestroyInTouch>("DestroyInTouch");
		Engine.Run(0.5f);
		Assert.True(timed != null && touched != null);
		Input.Press("Fire1");
		Engine.Frame();
		Assert.True(touched == null);
		Engine.Run(0.6f);
		Assert.True(timed == null);
	}
}
