/// <summary>
/// Keeps this object's NavMeshAgent aimed at the object tagged Dest while updatePosition is false,
/// so the agent computes a path but does not move the transform.
/// </summary>
[System.Serializable]
public class ArrowDir : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Player;
	public bool go;
	public UnityEngine.Transform target;
	private UnityEngine.NavMeshAgent agent;
	public ArrowDir()
	{
	}
	/// <summary>
	/// The agent starts disabled. Calc enables it after 0.2 seconds, and from one second on Recalc
	/// turns it off and on again every half second.
	/// </summary>
	public virtual void Start()
	{
		((UnityEngine.NavMeshAgent)this.gameObject.GetComponent(typeof(UnityEngine.NavMeshAgent))).enabled = false;
		this.Invoke("Calc", 0.2f);
		this.InvokeRepeating("Recalc", 1, 0.5f);
	}
	/// <summary>
	/// Looks up the agent and the Dest object again every frame and reassigns the destination.
	/// </summary>
	public virtual void Update()
	{
		((UnityEngine.NavMeshAgent)this.gameObject.GetComponent(typeof(UnityEngine.NavMeshAgent))).updatePosition = false;
		((UnityEngine.NavMeshAgent)this.gameObject.GetComponent(typeof(UnityEngine.NavMeshAgent))).destination = UnityEngine.GameObject.FindWithTag("Dest").transform.position;
	}
	public virtual void Calc()
	{
		((UnityEngine.NavMeshAgent)this.gameObject.GetComponent(typeof(UnityEngine.NavMeshAgent))).enabled = true;
	}
	/// <summary>
	/// Turns the agent off and back on in a single call; Update sets the destination again on the
	/// next frame.
	/// </summary>
	public virtual void Recalc()
	{
		((UnityEngine.NavMeshAgent)this.gameObject.GetComponent(typeof(UnityEngine.NavMeshAgent))).enabled = false;
		((UnityEngine.NavMeshAgent)this.gameObject.GetComponent(typeof(UnityEngine.NavMeshAgent))).enabled = true;
	}
	public virtual void Main()
	{
	}
}
