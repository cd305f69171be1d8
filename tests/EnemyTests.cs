using UnityEngine;
using Xunit;

public class EnemyTests : SceneTest
{
	AI ai;
	NavMeshAgent agent;

	public EnemyTests()
	{
		ai = Make<AI>("Enemy");
		agent = ai.gameObject.AddComponent<NavMeshAgent>();
		ai.gameObject.AddComponent<Animator>();
		ai.point1 = new GameObject("Point1").transform;
		ai.point2 = new GameObject("Point2").transform;
		ai.point2.position = new Vector3(0, 0, 10);
	}

	[Fact]
	public void PatrolReachesPoint2ThenPoint1()
	{
		bool reachedPoint2 = false, backAtPoint1 = false;
		for (int i = 0; i < 400; i++) {
			Engine.Frame();
			reachedPoint2 |= agent.transform.position.z == 10;
			backAtPoint1 |= reachedPoint2 && agent.transform.position.z == 0;
		}
		Assert.True(ai.gameObject.GetComponent<Animator>().GetBool("walk"));
		Assert.True(backAtPoint1);
	}

	[Fact]
	public void DetectedPlayerIsChased()
	{
		AudioSource source = ai.gameObject.AddComponent<AudioSource>();
		Detect detect = Make<Detect>("Sight");
		detect.transform.parent = ai.transform;
		detect.clip = new AudioClip();
		Collider player = Solid("Player", "Player", new Vector3(5, 0, 0));
		Engine.Frame();
		detect.SendMessage("OnTriggerEnter", player);
		Frames(10);
		Assert.Equal(50f, agent.speed);
		Assert.Equal(9f, agent.acceleration);
		Assert.True(ai.gameObject.GetComponent<Animator>().GetBool("run"));
		Assert.True(source.isPlaying && source.clip == detect.clip && source.volume == 1f);
		Assert.Equal(5f, agent.transform.position.x);
	}
}
