using UnityEngine;
using Xunit;

public class ObjectTests : SceneTest
{
	[Fact]
	public void MouseLookTurnsAndClampsThePitch()
	{
		MouseLook look = Make<MouseLook>();
		Rigidbody body = look.gameObject.AddComponent<Rigidbody>();
		Input.SetAxis("Mouse X", 1);
		Input.SetAxis("Mouse Y", 1);
		Engine.Frame();
		Assert.True(body.freezeRotation);
		Assert.Equal(new Vector3(-15, 15, 0), look.transform.localEulerAngles);
		Input.SetAxis("Mouse Y", 10);
		Engine.Frame();
		Assert.Equal(new Vector3(-60, 15, 0), look.transform.localEulerAngles);
		look.axes = MouseLook.RotationAxes.MouseX;
		Input.SetAxis("Mouse X", 1);
		Input.SetAxis("Mouse Y", -1);
		Engine.Frame();
		Assert.Equal(new Vector3(-60, 30, 0), look.transform.localEulerAngles);
		look.axes = MouseLook.RotationAxes.MouseY;
		Input.SetAxis("Mouse X", 1);
		Input.SetAxis("Mouse Y", -1);
		Engine.Frame();
		Assert.Equal(new Vector3(-45, 30, 0), look.transform.localEulerAngles);
	}

	[Fact]
	public void ClickPushesBackwardWithGravity()
	{
		Force force = Make<Force>();
		Rigidbody body = force.gameObject.AddComponent<Rigidbody>();
		body.useGravity = false;
		force.transform.localEulerAngles = new Vector3(0, 90, 0);
		force.SendMessage("OnMouseDown");
		Assert.True(body.useGravity);
		Assert.Equal(-600 * Time.fixedDeltaTime, body.velocity.x, 3);
		Assert.Equal(0, body.velocity.z, 3);
	}

	[Fact]
	public void HardHitBreaksAndLeavesTheWreck()
	{
		Hit vase = Make<Hit>("Vase");
		vase.transform.position = new Vector3(1, 2, 3);
		vase.DestroyedObject = new GameObject("Shards");
		vase.SendMessage("OnCollisionEnter", new Collision { impactForceSum = new Vector3(0, 8, 0) });
		Assert.True(vase.gameObject);
		vase.SendMessage("OnCollisionEnter", new Collision { impactForceSum = new Vector3(0, 8.5f, 0) });
		Assert.False(vase.gameObject);
		Assert.Equal(new Vector3(1, 2, 3), GameObject.Find("Shards(Clone)").transform.position);
		Hit plain = Make<Hit>("Plain");
		plain.SendMessage("OnCollisionEnter", new Collision { impactForceSum = new Vector3(9, 0, 0) });
		Assert.False(plain.gameObject);
	}

	[Fact]
	public void AxeButtonSetsTheAttackTrigger()
	{
		Axe axe = Make<Axe>();
		Animator animator = axe.gameObject.AddComponent<Animator>();
		Wire(axe, "_atack_1", "Attack");
		Input.Click(50, 150);
		Engine.Frame();
		Assert.True(animator.GetBool("Attack"));
	}
}
