/*
 * Billboard strategies selected by QUAD_MODE, each turning a transform toward the camera in its
 * own way on every update. Simple copies the camera's full rotation, Single rotates a held child
 * object, Axis copies only the camera's local yaw, and Decal resets the local rotation. The base
 * class owns a Mesh that Initialize creates and Release destroys.
 */
using UnityEngine;

namespace IxteTra
{
    // 公告板面片的朝向方式
    public enum QUAD_MODE
    {
        QUAD_SIMPLE,
        QUAD_SINGLE,
        QUAD_AXIS,
    }

    public abstract class BillBoard
    {
        protected float mWidth;
        protected float mHeight;
        protected Mesh mMesh;

        public abstract QUAD_MODE GetQuadMode();
        public abstract void UpdateBillBoard(Camera cam, Transform trans);

        public virtual void Initialize(float w, float h)
        {
            mWidth = w;
            mHeight = h;
            mMesh = new Mesh();
        }

        public virtual void Release()
        {
            if (mMesh != null)
                Object.Destroy(mMesh);
            mMesh = null;
        }
    }

    public partial class BillBoardSimple : BillBoard
    {
        public override QUAD_MODE GetQuadMode()
        {
            return QUAD_MODE.QUAD_SIMPLE;
        }

        // 面向相机
        public override void UpdateBillBoard(Camera cam, Transform trans)
        {
            trans.rotation = cam.transform.rotation;
        }
    }

    public partial class BillBoardSingle : BillBoard
    {
        public override QUAD_MODE GetQuadMode()
        {
            return QUAD_MODE.QUAD_SINGLE;
        }

        private GameObject mBillBoardObj;
        private Transform mBillBoardParent;

        // 单个面片挂在trans下, 面向相机
        public override void UpdateBillBoard(Camera cam, Transform trans)
        {
            mBillBoardParent = trans;
            if (mBillBoardObj != null)
                mBillBoardObj.transform.rotation = cam.transform.rotation;
        }
    }

    public partial class BillBoardAxis : BillBoard
    {
        public override QUAD_MODE GetQuadMode()
        {
            return QUAD_MODE.QUAD_AXIS;
        }

        // 只绕竖直轴转向相机
        public override void UpdateBillBoard(Camera cam, Transform trans)
        {
            // Copies only the camera's local Y angle, which equals its world yaw only when the
            // camera's parent is unrotated. For example, a camera yaw of 90 turns the quad to Y 90
            // while X and Z stay.
            trans.localEulerAngles = new Vector3(trans.localEulerAngles.x, cam.transform.localEulerAngles.y, trans.localEulerAngles.z);
        }
    }

    public class BillBoardDecal : BillBoardSimple
    {
        // 贴花平贴在地面, 不随相机转
        public override void UpdateBillBoard(Camera cam, Transform trans)
        {
            // GetQuadMode is inherited, so a decal still reports QUAD_SIMPLE.
            trans.localRotation = Quaternion.identity;
        }
    }
}
