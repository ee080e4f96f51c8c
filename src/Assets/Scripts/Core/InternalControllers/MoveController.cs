/*
 * Slides UI panels by building and playing a legacy Animation clip at runtime. MoveSide turns a
 * direction into an offset of one width W or one height H. MoveToShow computes the offset that
 * brings the panel back to its anchored origin. Both hand that offset to moveAnim, which keys an
 * overshoot-and-settle curve for each axis. The panel needs an Animation component and a
 * RectTransform.
 */
using UnityEngine;
// ReSharper disable InconsistentNaming

namespace Assets.Scripts.Core.InternalControllers
{
    public class MoveController
    {
        private static MoveController _initiates = new MoveController();
        public static MoveController Initiates
        {
            get { return _initiates; }
            set
            {
                _initiates = value;
            }
        }

        public static MoveController GetMoveController()
        {
            return _initiates;
        }

        /// <summary>
        /// Offsets in canvas units for a full horizontal or vertical slide; these are public
        /// fields, so they can be set to match the canvas size.
        /// </summary>
        public int W = 2560, H = 1600;


        public MoveController()
        {
            if (_initiates == null) _initiates = this;
        }

        public void MoveSide(CONSTANTS.SIDE side, GameObject panel)
        {
            var movVector2 = new Vector2(0, 0);
            switch (side)
            {
                case CONSTANTS.SIDE.LEFT:
                    movVector2.x = -W;
                    break;
                case CONSTANTS.SIDE.RIGHT:
                    movVector2.x = W;
                    break;
                case CONSTANTS.SIDE.UP:
                    movVector2.y = H;
                    break;
                case CONSTANTS.SIDE.DOWN:
                    movVector2.y = -H;
                    break;
                // ReSharper disable once RedundantEmptySwitchSection
                default:
                    break;
            }

            moveAnim(movVector2, panel);
        }

        public void MoveToShow(CONSTANTS.SIDE side, GameObject panel)
        {
            // Negating the current anchored position gives the move that lands at (0,0), e.g. a
            // panel at (2560,0) moves by (-2560,0).
            var v2 = -panel.GetComponent<RectTransform>().anchoredPosition;
            moveAnim(v2, panel);
        }

        /// <summary>
        /// Перемещение в зависимости от направления
        /// </summary>
        /// <param name="movVector2">Вектор перемещения</param>
        /// <param name="panel">Перемещаемая панель</param>
        private void moveAnim(Vector2 movVector2, GameObject panel)
        {
            var anim = panel.GetComponent<Animation>();
            // A slide that is already running wins, and a new request during it is dropped, not
            // queued.
            if (anim.isPlaying) return;
            if (anim.GetClip("moveSide") != null) anim.RemoveClip("moveSide");

            var spos = panel.GetComponent<RectTransform>().anchoredPosition;
            var startPosition = new[] { spos.x, spos.y };
            var move = new[] { movVector2.x, movVector2.y };

            var curves = new AnimationCurve[2];

            for (var i = 0; i < curves.Length; i++)
            {
                // Each axis overshoots by 4% at 0.6 s, undershoots by 2% at 1 s and settles at 1.4
                // s; e.g. start 0 and move 2560 give 2662.4, then 2508.8, then 2560.
                curves[i] = AnimationCurve.Linear(0, startPosition[i], 0.6f, startPosition[i] + move[i] + (move[i] / 25));
                curves[i].AddKey(1f, (startPosition[i] + move[i] - (move[i] / 50)));
                curves[i].AddKey(1.4f, startPosition[i] + move[i]);
            }

            var animClip = new AnimationClip();
            var type = typeof(Transform);
            animClip.SetCurve("", type, "localPosition.x", curves[0]); // X 
            animClip.SetCurve("", type, "localPosition.y", curves[1]); // Y

            anim.AddClip(animClip, "moveSide");
            anim.Play("moveSide");
        }
    }
}
