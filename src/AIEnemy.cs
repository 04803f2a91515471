/*
 * Drives an AI car across four numbered lanes by setting ControlCar.x and calling the matching
 * ControlCar.Road1 to Road4 method. Each frame Update runs the automatic gearbox, then several
 * raycast probes, then the nitro boost. FrontRay looks far ahead for traffic and barriers,
 * CollisRay and CollisionCar look sideways for nearby cars, and CarToCar looks a short way ahead
 * for cars. FrontRay and CarToCar share a lane-change lock, i, which a 0.3 s coroutine clears, and
 * FrontRay's result gates CollisionCar within the same frame. All probes write into one shared
 * RaycastHit and start from offsets fixed once in Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Start looks up CarController, ControlCar, CarTelemetry, SoundCar and a Rigidbody on the same
/// GameObject with GetComponent, and the per-frame methods use these cached references directly.
/// </summary>
public class AiEnemy : MonoBehaviour {
    private CarController carController;
    private ControlCar controlCar;
    private CarTelemetry carTelemetry;
    private SoundCar soundCar;
    private Transform myTransform;
    private Rigidbody rb;
    /// <summary>
    /// Shared result of every raycast in this class. Each cast overwrites it, so code may read hit
    /// only right after the cast that filled it, never a value left over from an earlier probe.
    /// </summary>
    private RaycastHit hit;
    /// <summary>
    /// Gearbox state: 0 before the first shift, 1 during the 0.3 s wait after it, and 2 once
    /// rpm-based upshifts are allowed.
    /// </summary>
    private int gear;
    /// <summary>
    /// Lane-change lock for FrontRay and CarToCar. At 0 a move may happen; a move sets it to 1
    /// until RayStart clears it 0.3 s later. The lane checks are separate ifs, so after x changes
    /// the check for the new lane also runs in that frame, and this lock keeps it from moving the
    /// car a second time.
    /// </summary>
    private int i;
    public Vector3 vector;
    /// <summary>
    /// Ray origins as offsets from the car's position. They are rotated into world space once in
    /// Start, so they keep the heading the car had then and do not turn with the car afterwards.
    /// </summary>
    private Vector3 forw, leftVec, rightVec, leftColRay, slipLeft, slipRight;
    private int conectBody;
    private bool line = true;
    private bool barTr = true, carTr = true;
    /// <summary>
    /// Reach in world units of the straight-ahead ray (frontDistance) and of the forward rays cast
    /// from the two side offsets (lRDistance).
    /// </summary>
    public float frontDistance = 50, lRDistance = 50;
    /// <summary>
    /// Set to false while FrontRay sees traffic or a barrier ahead. Update then skips CollisionCar
    /// for that frame.
    /// </summary>
    private bool frontBarrier = true;
    /// <summary>
    /// Reach of the sideways ray in CollisionCar. CollisRay does not use it and has a fixed reach
    /// of 2 instead.
    /// </summary>
    public float lenghtSideCol = 1;
    private bool efN = true;

    /// <summary>
    /// Static, so one value is shared by every AiEnemy in the scene. Each instance clears it in
    /// both Awake and Start.
    /// </summary>
    public static bool start = false;
    void Awake() {
        start = false;
    }
    void Start() {
        start = false;

        // Cached once here because Update and the probe methods use these components on every
        // frame.
        carController = GetComponent<CarController>();
        controlCar    = GetComponent<ControlCar>();
        carTelemetry  = GetComponent<CarTelemetry>();
        soundCar      = GetComponent<SoundCar>();
        myTransform   = GetComponent<Transform>();
        rb            = GetComponent<Rigidbody>();

        StartCoroutine(StartRace());

        // Local offsets: forw is 5 ahead; leftVec and rightVec are 3.5 to either side and 12
        // ahead; slipLeft and slipRight are 3.5 to either side and 5 ahead. leftColRay sits at the
        // car's centre and is the origin of the side rays in both directions. All are 0.5 up, and
        // TransformDirection rotates them but does not scale them.
        leftColRay  = myTransform.TransformDirection(0, .5f, 0);
        forw        = myTransform.TransformDirection(0, .5f, 5);
        leftVec     = myTransform.TransformDirection(-3.5f, 0.5f, 12);
        rightVec    = myTransform.TransformDirection(3.5f, 0.5f, 12);
        slipLeft    = myTransform.TransformDirection(-3.5f, .5f, 5);
        slipRight   = myTransform.TransformDirection(3.5f, .5f, 5);
    }
    private IEnumerator StartRace() {
        yield return new WaitForSeconds(3);
    }
    private void OnTriggerEnter (Collider col) {
        if (!col.gameObject.CompareTag ("Enemy")) {
            if (col.gameObject.CompareTag ("Player")) {
                
            }
        }
    }
    /// <summary>
    /// The call order matters. FrontRay runs before the frontBarrier test, so CollisionCar can move
    /// the car sideways only when nothing was found ahead in this same frame.
    /// </summary>
    void Update() {
        GearShift();

        FrontRay();
        CollisRay();
        CarToCar();
        Nos();
        if (frontBarrier) 
            CollisionCar();

        // Above speedRb 120 with engineTorq over 550, the steering limit is cut to 8. Nothing in
        // this class raises it again when the car slows.
        if (carController.speedRb > 120 && carController.engineTorq > 550)
            controlCar.maxSteer = 8;

    }

    /// <summary>
    /// Does nothing until StartTelemetry.startRace is true. The first call after that shifts up
    /// once and starts the GearUp wait. From then on it shifts up on each frame in which rpm
    /// exceeds powerRpm by more than 600; with powerRpm 5000, for example, that means above 5600.
    /// </summary>
    void GearShift() {
        if (StartTelemetry.startRace) {
            if (gear == 0) {
                controlCar.GearUp();
                StartCoroutine(GearUp());
                gear = 1;
            }
            // Gear 1 matches neither test, so no shift happens during the 0.3 s wait that follows
            // the first shift.
            if (gear == 2)
                if (carController.rpm > carController.powerRpm + 600)
                    controlCar.GearUp();
        }
    }
    /// <summary>
    /// Ends the post-launch wait by setting gear to 2, which turns on the rpm-based upshift in
    /// GearShift. This coroutine is separate from ControlCar.GearUp.
    /// </summary>
    IEnumerator GearUp() {
        yield return new WaitForSeconds(0.3f);
        gear = 2;
    }

    void FrontRay() {
        // Looks straight ahead for frontDistance units. Only traffic and barrier tags count as
        // something to avoid. Any other hit, and also a miss, sets frontBarrier back to true.
        if (Physics.Raycast(myTransform.position + forw, myTransform.forward, out hit, frontDistance)) {
            // The lane blocks below run in the order 4, 1, 3, 2. The code treats lower lane
            // numbers as lying to the left: leftVec is checked when moving down and rightVec when
            // moving up. A side probe counts as blocked only when it hits one of these three tags.
            // A side hit with any other tag leads to no move at all.
            if (hit.collider.gameObject.CompareTag("TrafficCar") || hit.collider.gameObject.CompareTag("Barier") || hit.collider.gameObject.CompareTag("BarierSign")) {
                frontBarrier = false;
                Debug.DrawLine(myTransform.position + forw, hit.point, Color.white);
                // From lane 4, a left probe that hits nothing moves the car to 3. A tracked hit
                // there skips the neighbouring lane and moves the car two lanes to 2.
                if (controlCar.x == 4) {
                    if (Physics.Raycast(myTransform.position + leftVec, myTransform.forward, out hit, lRDistance)) {
                        if (hit.collider.gameObject.CompareTag("TrafficCar") || hit.collider.gameObject.CompareTag("Barier") || hit.collider.gameObject.CompareTag("BarierSign")) {
                            Debug.DrawLine(myTransform.position + leftVec, hit.point, Color.white);
                            // Only one move per 0.3 s through this path. RayStart clears the lock.
                            if (i == 0) {
                                controlCar.Road2();
                                controlCar.x = 2;
                                i = 1;
                                StartCoroutine(RayStart());
                            }
                        }
                    }
                    else {
                        if (i == 0) {
                            controlCar.Road3();
                            controlCar.x = 3;
                            i = 1;
                            StartCoroutine(RayStart());
                        }
                    }
                }
                // From lane 1, a right probe that hits nothing moves the car to 2. A tracked hit
                // there moves it two lanes to 3.
                if (controlCar.x == 1) {
                    if (Physics.Raycast(myTransform.position + rightVec, myTransform.forward, out hit, lRDistance)) {
                        if (hit.collider.gameObject.CompareTag("TrafficCar") || hit.collider.gameObject.CompareTag("Barier") || hit.collider.gameObject.CompareTag("BarierSign")) {
                            Debug.DrawLine(myTransform.position + rightVec, hit.point, Color.white);
                            if (i == 0) {
                                controlCar.Road3();
                                controlCar.x = 3;
                                i = 1;
                                StartCoroutine(RayStart());
                            }
                        }
                    }
                    else {
                        if (i == 0) {
                            controlCar.Road2();
                            controlCar.x = 2;
                            i = 1;
                            StartCoroutine(RayStart());
                        }
                    }
                }
                // A middle lane tries the right neighbour first, then the left one. Example: in
                // lane 3 with a tracked hit on the right probe and no hit on the left probe, the
                // car moves to 2. With tracked hits on both probes it moves to 1. With nothing on
                // the right probe it moves to 4.
                if (controlCar.x == 3) {
                    if (Physics.Raycast(myTransform.position + rightVec, myTransform.forward, out hit, lRDistance)) {
                        if (hit.collider.gameObject.CompareTag("TrafficCar") || hit.collider.gameObject.CompareTag("Barier") || hit.collider.gameObject.CompareTag("BarierSign")) {
                            Debug.DrawLine(myTransform.position + rightVec, hit.point, Color.white);
                            if (Physics.Raycast(myTransform.position + leftVec, myTransform.forward, out hit, lRDistance)) {
                                if (hit.collider.gameObject.CompareTag("TrafficCar") || hit.collider.gameObject.CompareTag("Barier") || hit.collider.gameObject.CompareTag("BarierSign")) {
                                    Debug.DrawLine(myTransform.position + leftVec, hit.point, Color.white);
                                    if (i == 0) {
                                        controlCar.Road1();
                                        controlCar.x = 1;
                                        i = 1;
                                        StartCoroutine(RayStart());
                                    }
                                }
                            }
                            else {
                                if (i == 0) {
                                    controlCar.Road2();
                                    controlCar.x = 2;
                                    i = 1;
                                    StartCoroutine(RayStart());
                                }
                            }
                        }
                    }
                    else {
                        if (i == 0) {
                            controlCar.Road4();
                            controlCar.x = 4;
                            i = 1;
                            StartCoroutine(RayStart());
                        }
                    }
                }
                // Lane 2 mirrors lane 3. A free right probe gives lane 3, a blocked right with a
                // free left gives lane 1, and tracked hits on both give lane 4.
                if (controlCar.x == 2) {
                    if (Physics.Raycast(myTransform.position + rightVec, myTransform.forward, out hit, lRDistance)) {
                        if (hit.collider.gameObject.CompareTag("TrafficCar") || hit.collider.gameObject.CompareTag("Barier") || hit.collider.gameObject.CompareTag("BarierSign")) {
                            Debug.DrawLine(myTransform.position + rightVec, hit.point, Color.white);
                            if (Physics.Raycast(myTransform.position + leftVec, myTransform.forward, out hit, lRDistance)) {
                                if (hit.collider.gameObject.CompareTag("TrafficCar") || hit.collider.gameObject.CompareTag("Barier") || hit.collider.gameObject.CompareTag("BarierSign")) {
                                    Debug.DrawLine(myTransform.position + leftVec, hit.point, Color.white);
                                    if (i == 0) {
                                        controlCar.Road4();
                                        controlCar.x = 4;
                                        i = 1;
                                        StartCoroutine(RayStart());
                                    }
                                }
                            }
                            else {
                                if (i == 0) {
                                    controlCar.Road1();
                                    controlCar.x = 1;
                                    i = 1;
                                    StartCoroutine(RayStart());
                                }
                            }
                        }
                    }
                    else {
                        if (i == 0) {
                            controlCar.Road3();
                            controlCar.x = 3;
                            i = 1;
                            StartCoroutine(RayStart());
                        }
                    }
                }
            }
            else frontBarrier = true;
        }
        else frontBarrier = true;
    }
    /// <summary>
    /// Clears the lane-change lock 0.3 s after a move. Each locked move starts its own copy of this
    /// coroutine.
    /// </summary>
    IEnumerator RayStart() {
        yield return new WaitForSeconds(0.3f);
        i = 0;
    }

    /// <summary>
    /// Steers away from an Enemy-tagged car within 2 units to the side. Lanes 1 and 2 cast to the
    /// car's left and move one lane up; lanes 3 and 4 cast to the right and move one lane down. The
    /// move happens only if the forward probe on the side it moves toward hits nothing; a hit of
    /// any tag keeps the lane. No i lock is used here. Because the checks are separate ifs, a move
    /// from 1 to 2 lets the lane-2 check run in the same frame and possibly move the car on to 3.
    /// </summary>
    void CollisRay() {
        if (controlCar.x == 1 && Physics.Raycast(myTransform.position + leftColRay, -myTransform.right, out hit, 2) && hit.collider.gameObject.CompareTag("Enemy")) {
            Debug.DrawLine(myTransform.position + leftColRay, hit.point, Color.white);
            if (Physics.Raycast(myTransform.position + rightVec, myTransform.forward, out hit, lRDistance)) {
                if (hit.collider.gameObject.CompareTag("TrafficCar") || hit.collider.gameObject.CompareTag("Barier") || hit.collider.gameObject.CompareTag("BarierSign"))
                    Debug.DrawLine(myTransform.position + rightVec, hit.point, Color.white);
            }
            else {
                controlCar.Road2();
                controlCar.x = 2;
            }
        }
        if (controlCar.x == 2 && Physics.Raycast(myTransform.position + leftColRay, -myTransform.right, out hit, 2) && hit.collider.gameObject.CompareTag("Enemy")) {
            Debug.DrawLine(myTransform.position + leftColRay, hit.point, Color.white);
            if (Physics.Raycast(myTransform.position + rightVec, myTransform.forward, out hit, lRDistance)) {
                if (hit.collider.gameObject.CompareTag("TrafficCar") || hit.collider.gameObject.CompareTag("Barier") || hit.collider.gameObject.CompareTag("BarierSign"))
                    Debug.DrawLine(myTransform.position + rightVec, hit.point, Color.white);
            }
            else {
                controlCar.Road3();
                controlCar.x = 3;
            }
        }
        // Lanes 3 and 4 cast toward the car's right and use leftVec for the forward check, the
        // mirror image of lanes 1 and 2.
        if (controlCar.x == 3 && Physics.Raycast(myTransform.position + leftColRay, myTransform.right, out hit, 2) && hit.collider.gameObject.CompareTag("Enemy")) {
            Debug.DrawLine(myTransform.position + leftColRay, hit.point, Color.white);
            if (Physics.Raycast(myTransform.position + leftVec, myTransform.forward, out hit, lRDistance)) {
                if (hit.collider.gameObject.CompareTag("TrafficCar") || hit.collider.gameObject.CompareTag("Barier") || hit.collider.gameObject.CompareTag("BarierSign"))
                    Debug.DrawLine(myTransform.position + leftVec, hit.point, Color.white);
            }
            else {
                controlCar.Road2();
                controlCar.x = 2;
            }
        }
        if (controlCar.x == 4 && Physics.Raycast(myTransform.position + leftColRay, myTransform.right, out hit, 2) && hit.collider.gameObject.CompareTag("Enemy")) {
            Debug.DrawLine(myTransform.position + leftColRay, hit.point, Color.white);
            if (Physics.Raycast(myTransform.position + leftVec, myTransform.forward, out hit, lRDistance)) {
                if (hit.collider.gameObject.CompareTag("TrafficCar") || hit.collider.gameObject.CompareTag("Barier") || hit.collider.gameObject.CompareTag("BarierSign"))
                    Debug.DrawLine(myTransform.position + leftVec, hit.point, Color.white);
            }
            else {
                controlCar.Road3();
                controlCar.x = 3;
            }
        }
    }

    /// <summary>
    /// Follows the same side-avoidance pattern as CollisRay, but its side ray reaches lenghtSideCol
    /// units and reacts to Player as well as Enemy tags. Example: with the default lenghtSideCol of
    /// 1, an Enemy 1.5 units to the side is seen only by CollisRay. Update calls this only when
    /// frontBarrier is true, and it also ignores the i lock.
    /// </summary>
    void CollisionCar() {
        if (controlCar.x == 1 && Physics.Raycast(myTransform.position + leftColRay, -myTransform.right, out hit, lenghtSideCol)) {
            if (hit.collider.gameObject.CompareTag("Enemy") || hit.collider.gameObject.CompareTag("Player")) {
                Debug.DrawLine(myTransform.position + leftColRay, hit.point, Color.white);
                if (Physics.Raycast(myTransform.position + rightVec, myTransform.forward, out hit, lRDistance)) {
                    if (hit.collider.gameObject.CompareTag("TrafficCar") || hit.collider.gameObject.CompareTag("Barier") || hit.collider.gameObject.CompareTag("BarierSign"))
                        Debug.DrawLine(myTransform.position + rightVec, hit.point, Color.white);
                }
                else {
                    controlCar.Road2();
                    controlCar.x = 2;
                }
            }
        }
        if (controlCar.x == 2 && Physics.Raycast(myTransform.position + leftColRay, -myTransform.right, out hit, lenghtSideCol)) {
            if (hit.collider.gameObject.CompareTag("Enemy") || hit.collider.gameObject.CompareTag("Player")) {
                Debug.DrawLine(myTransform.position + leftColRay, hit.point, Color.white);
                if (Physics.Raycast(myTransform.position + rightVec, myTransform.forward, out hit, lRDistance)) {
                    if (hit.collider.gameObject.CompareTag("TrafficCar") || hit.collider.gameObject.CompareTag("Barier") || hit.collider.gameObject.CompareTag("BarierSign"))
                        Debug.DrawLine(myTransform.position + rightVec, hit.point, Color.white);
                }
                else {
                    controlCar.Road3();
                    controlCar.x = 3;
                }
            }
        }
        if (controlCar.x == 3 && Physics.Raycast(myTransform.position + leftColRay, myTransform.right, out hit, lenghtSideCol)) {
            if (hit.collider.gameObject.CompareTag("Enemy") || hit.collider.gameObject.CompareTag("Player")) {
                Debug.DrawLine(myTransform.position + leftColRay, hit.point, Color.white);
                if (Physics.Raycast(myTransform.position + leftVec, myTransform.forward, out hit, lRDistance)) {
                    if (hit.collider.gameObject.CompareTag("TrafficCar") || hit.collider.gameObject.CompareTag("Barier") || hit.collider.gameObject.CompareTag("BarierSign"))
                        Debug.DrawLine(myTransform.position + leftVec, hit.point, Color.white);
                }
                else {
                    controlCar.Road2();
                    controlCar.x = 2;
                }
            }
        }
        if (controlCar.x == 4 && Physics.Raycast(myTransform.position + leftColRay, myTransform.right, out hit, lenghtSideCol)) {
            if (hit.collider.gameObject.CompareTag("Enemy") || hit.collider.gameObject.CompareTag("Player")) {
                Debug.DrawLine(myTransform.position + leftColRay, hit.point, Color.white);
                if (Physics.Raycast(myTransform.position + leftVec, myTransform.forward, out hit, lRDistance)) {
                    if (hit.collider.gameObject.CompareTag("TrafficCar") || hit.collider.gameObject.CompareTag("Barier") || hit.collider.gameObject.CompareTag("BarierSign"))
                        Debug.DrawLine(myTransform.position + leftVec, hit.point, Color.white);
                }
                else {
                    controlCar.Road3();
                    controlCar.x = 3;
                }
            }
        }
    }
    /// <summary>
    /// Reacts to an Enemy or PlayerBody object within 5 units straight ahead. It raises
    /// carController.steerMaxx to 20, and nothing here lowers it again. It then moves one lane: 4
    /// to 3, 1 to 2, 3 to 4, and 2 to 3. Unlike FrontRay, it moves the same way whether the side
    /// probe hits nothing or hits a car with an accepted tag. A side hit with any other tag keeps
    /// the lane.
    /// </summary>
    void CarToCar() {
        if (Physics.Raycast(myTransform.position + forw, myTransform.forward, out hit, 5)) {
            // Any hit draws the black line. The white line and the lane logic below apply only to
            // the two car tags.
            Debug.DrawLine(myTransform.position + forw, hit.point, Color.black);
            if (hit.collider.gameObject.CompareTag("Enemy") || hit.collider.gameObject.CompareTag("PlayerBody")) {
                carController.steerMaxx = 20;
                Debug.DrawLine(myTransform.position + forw, hit.point, Color.white);
                if (controlCar.x == 4) {
                    if (Physics.Raycast(myTransform.position + leftVec, myTransform.forward, out hit, lRDistance)) {
                        // From lane 4 only an Enemy hit on the left probe allows the move; a
                        // PlayerBody hit there keeps the lane.
                        if (hit.collider.gameObject.CompareTag("Enemy")) {
                            Debug.DrawLine(myTransform.position + leftVec, hit.point, Color.white);
                            if (i == 0) {
                                controlCar.Road3();
                                controlCar.x = 3;
                                i = 1;
                                StartCoroutine(RayStart());
                            }
                        }
                    }
                    else {
                        if (i == 0) {
                            controlCar.Road3();
                            controlCar.x = 3;
                            i = 1;
                            StartCoroutine(RayStart());
                        }
                    }
                }
                // Lane changes here take the same i lock as FrontRay, so a move from either method
                // blocks the other for 0.3 s.
                if (controlCar.x == 1) {
                    if (Physics.Raycast(myTransform.position + rightVec, myTransform.forward, out hit, lRDistance)) {
                        if (hit.collider.gameObject.CompareTag("Enemy") || hit.collider.gameObject.CompareTag("PlayerBody")) {
                            Debug.DrawLine(myTransform.position + rightVec, hit.point, Color.white);
                            if (i == 0) {
                                controlCar.Road2();
                                controlCar.x = 2;
                                i = 1;
                                StartCoroutine(RayStart());
                            }
                        }
                    }
                    else {
                        if (i == 0) {
                            controlCar.Road2();
                            controlCar.x = 2;
                            i = 1;
                            StartCoroutine(RayStart());
                        }
                    }
                }
                if (controlCar.x == 3) {
                    if (Physics.Raycast(myTransform.position + rightVec, myTransform.forward, out hit, lRDistance)) {
                        if (hit.collider.gameObject.CompareTag("Enemy") || hit.collider.gameObject.CompareTag("PlayerBody")) {
                            Debug.DrawLine(myTransform.position + rightVec, hit.point, Color.white);
                            if (i == 0) {
                                controlCar.Road4();
                                controlCar.x = 4;
                                i = 1;
                                StartCoroutine(RayStart());
                            }
                        }
                    }
                    else {
                        if (i == 0) {
                            controlCar.Road4();
                            controlCar.x = 4;
                            i = 1;
                            StartCoroutine(RayStart());
                        }
                    }
                }
                if (controlCar.x == 2) {
                    if (Physics.Raycast(myTransform.position + rightVec, myTransform.forward, out hit, lRDistance)) {
                        if (hit.collider.gameObject.CompareTag("Enemy") || hit.collider.gameObject.CompareTag("PlayerBody")) {
                            Debug.DrawLine(myTransform.position + rightVec, hit.point, Color.white);
                            if (i == 0) {
                                controlCar.Road3();
                                controlCar.x = 3;
                                i = 1;
                                StartCoroutine(RayStart());
                            }
                        }
                    }
                    else {
                        if (i == 0) {
                            controlCar.Road3();
                            controlCar.x = 3;
                            i = 1;
                            StartCoroutine(RayStart());
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Nitro works only from fourth gear up. While n2oTime is positive it pushes the car forward
    /// and keeps controlCar.n2o_2 false. Below fourth gear, or once the timer runs out, it sets
    /// n2o_2 true and turns SoundCar.nosSound off. Nothing in this class refills n2oTime.
    /// </summary>
    void Nos() {
        if (carController.currentGear >= 4) {
            // The timer stops counting down once it is no longer positive, and the boost ends with
            // it; the last step can leave it slightly negative, for example 0.01 minus a 0.016
            // frame gives -0.006.
            if (carController.n2oTime > 0)
                carController.n2oTime -= Time.deltaTime / 1;
            if (carController.n2oTime > 0) {
                // The acceleration is spread over timeN2o, so it must not be zero. For example,
                // n2oPower 30 and timeN2o 3 add 10 units/s² along the car's forward direction,
                // shared out over the frames of each physics step.
                rb.AddForce(myTransform.forward * (carController.n2oPower / controlCar.timeN2o) * (Time.deltaTime / Time.fixedDeltaTime), ForceMode.Acceleration);
                // n2o_2 stays false for as long as the boost is applied on each frame.
                controlCar.n2o_2 = false;
            }
            else {
                // The timer has run out here, so the nitro sound is switched off and n2o_2 is set
                // back to true.
                soundCar.nosSound = false;
                controlCar.n2o_2 = true;
            }
        }
        else {
            soundCar.nosSound = false;
            controlCar.n2o_2 = true;
        }    
    }

    void SlipCar() {
        if (controlCar.x == 4 && Physics.Raycast(myTransform.position + slipLeft, myTransform.forward, out hit, 8)) {
            if (hit.collider.gameObject.CompareTag("Enemy")) {
                Debug.DrawLine(myTransform.position + slipLeft, hit.point, Color.white);
                if (i == 0) {
                    controlCar.Road3();
                    controlCar.x = 3;
                    i = 1;
                    StartCoroutine(RayStart());
                    carController.steerMaxx = 5;
                }
            }
        }
        if (controlCar.x == 3) {
            if (Physics.Raycast(myTransform.position + slipLeft, myTransform.forward, out hit, 8)) {
                if (hit.collider.gameObject.CompareTag("Enemy")) {
                    Debug.DrawLine(myTransform.position + slipLeft, hit.point, Color.white);
                    if (i == 0) {
                        controlCar.Road2();
                        controlCar.x = 2;
                        i = 1;
                        StartCoroutine(RayStart());
                        carController.steerMaxx = 5;
                    }
                }
            }
            if (Physics.Raycast(myTransform.position + slipRight, myTransform.forward, out hit, 8)) {
                if (hit.collider.gameObject.CompareTag("Enemy")) {
                    Debug.DrawLine(myTransform.position + slipRight, hit.point, Color.white);
                    if (i == 0) {
                        controlCar.Road3();
                        controlCar.x = 3;
                        i = 1;
                        StartCoroutine(RayStart());
                        carController.steerMaxx = 5;
                    }
                }
            }
        }
        if (controlCar.x == 2) {
            if (Physics.Raycast(myTransform.position + slipLeft, myTransform.forward, out hit, 8)) {
                if (hit.collider.gameObject.CompareTag("Enemy")) {
                    Debug.DrawLine(myTransform.position + slipLeft, hit.point, Color.white);
                    if (i == 0) {
                        controlCar.Road1();
                        controlCar.x = 1;
                        i = 1;
                        StartCoroutine(RayStart());
                        carController.steerMaxx = 5;
                    }
                }
            }
            if (Physics.Raycast(myTransform.position + slipRight, myTransform.forward, out hit, 8)) {
                if (hit.collider.gameObject.CompareTag("Enemy")) {
                    Debug.DrawLine(myTransform.position + slipRight, hit.point, Color.white);
                    if (i == 0) {
                        controlCar.Road3();
                        controlCar.x = 3;
                        i = 1;
                        StartCoroutine(RayStart());
                        carController.steerMaxx = 5;
                    }
                }
            }
        }
        if (controlCar.x == 1 && Physics.Raycast(myTransform.position + slipRight, myTransform.forward, out hit, 8)) {
            if (hit.collider.gameObject.CompareTag("Enemy")) {
                Debug.DrawLine(myTransform.position + slipRight, hit.point, Color.white);
                if (i == 0) {
                    controlCar.Road2();
                    controlCar.x = 2;
                    i = 1;
                    StartCoroutine(RayStart());
                    carController.steerMaxx = 5;
                }
            }
        }
    }
}
