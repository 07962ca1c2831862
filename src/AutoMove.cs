/*
 * Moves an object in a straight dash toward a target during FixedUpdate. BeginDashMove records the
 * start, target and flags, and sets a velocity. FixedUpdate then steps by that velocity until the
 * travelled distance reaches the start-to-target distance. It then snaps to the target and clears
 * m_isMoving. Unless the enFly flag is set, each step's height is re-fitted to the ground by
 * MoveAction.FixYPos.
 */
using UnityEngine;

public class AutoMove : MonoBehaviour {


    // 缓存的Transform
    private Transform m_transform;

    public bool m_isMoving;
    // 位移类型
    public MoveAction.Param moveAC_type;
    // 运动方向速度向量
    public Vector3 moveAC_moveVelo= Vector3.zero;
    // 目标位置
    public Vector3 moveAC_targetPos = Vector3.zero;
    public Vector3 moveAC_targetForward = Vector3.zero;
    public Vector3 moveAC_startPos = Vector3.zero;
    public bool isUpdateRotation;



    public AttackAction.DashMoveFlag attackAC_DashMoveFlag = AttackAction.DashMoveFlag.enTargetOffsetTarget;



    // Use this for initialization
    void Start()
    {
        m_transform = transform;
    }

    // Update is called once per frame
    public void FixedUpdate()
    {
        // isMoving 不是脚本行为， 而是动作行为
        if (!m_isMoving)
        {
            return;
        }


        if (m_transform == null) 
        { 
            m_transform = transform;
        }
        if (this.isUpdateRotation)
        {
            // Rotation is applied once, on the first step after BeginDashMove asked for it.
            m_transform.LookAt (moveAC_targetPos);
            this.isUpdateRotation = false;
        }

        // (如果目标位置和当前位置一致，亦退出。)

        Vector3 newPos = m_transform.position;
        Vector3 nextPos = newPos;
        float dis1 = (nextPos - moveAC_startPos).sqrMagnitude;
        float dis2 = (moveAC_targetPos - moveAC_startPos).sqrMagnitude;
        // Squared distances from the start are compared, so the check needs no square root. With a
        // target 10 away, dis2 is 100. A step ending 10.2 away gives dis1 104, so the next step
        // snaps to the target.
        bool isCanMove = (dis1 < dis2);
        // 相差最小值0.00001
        if (isCanMove && dis2 > 1e-5f)
        {
            // This is a constant velocity times the frame delta, so the last step can pass the
            // target before the snap on the following call.
            Vector3 deltaMove = moveAC_moveVelo * TimeWrap.deltaTime;
            newPos += deltaMove;
        }
        else
        {
            newPos = moveAC_targetPos;
            this.m_isMoving = false;
        }

        // 将z轴坐标映射到高度上，保证角色贴在地面上。
        // （注意：暂时不能用静态的角色位置y++等等）
        if ((this.attackAC_DashMoveFlag & AttackAction.DashMoveFlag.enFly) == 0)
        {
            newPos.y = MoveAction.FixYPos(newPos.x, newPos.z, newPos.y);
        }
        m_transform.position = newPos;
    }

    public void BeginDashMove(Actor actor, Vector3 targetPos, float spd, float maxTime, AttackAction.DashMoveFlag flag)
    {
        m_isMoving = true;
        moveAC_targetPos = targetPos;
        moveAC_startPos = transform.position;
        attackAC_DashMoveFlag = flag;

        // 20150724：之前没加attackAC_DashMove的flag判断，会导致actor被老鼠一直冲
        Vector3 dir = targetPos - moveAC_startPos;
        if ((attackAC_DashMoveFlag & AttackAction.DashMoveFlag.enFly) == 0)
        {
            // Without flight the direction is flattened, so speed applies only in the horizontal
            // plane.
            dir.y = 0;
        }
        float len = dir.magnitude;
        if ((actor != null) && (len < 0.0001f))
        {
            // A target on the start point gives no direction, so the actor's facing is used
            // instead of dividing by a near-zero length.
            dir = actor.Forward;
        }
        else
        {
            dir /= len;
        }
        // This caps travel time. With len 10, spd 2 and maxTime 3, 10/2 = 5 > 3, so spd becomes
        // 10/3 ≈ 3.33 and the dash takes 3 seconds.
        if ((len / spd) > maxTime)
        {
            spd = len / maxTime;
        }

        moveAC_moveVelo = dir * spd;
        if ((attackAC_DashMoveFlag & AttackAction.DashMoveFlag.enForwardTarget) != 0)
        {
            isUpdateRotation = true;
        }

        this.moveAC_type = MoveAction.Param.enMoveEndToTarget;
    }

}
