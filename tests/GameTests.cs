/*
 * Tests the game's scripts by driving them through the stub engine. xUnit builds a fresh instance
 * for each test, so the constructor first wipes the scene and input with Engine.Reset, then
 * rebuilds the scene with Example.BuildScene and caches the ship, cursor and camera transforms and
 * the ship's body. Each test feeds input lines through Play and then checks those cached objects
 * or the returned description.
 */
using System;
using UnityEngine;
using Xunit;

// One class, so that the shared scene is never used by two tests at once.
public class GameTests
{
    readonly Transform ship, cursor, camera;
    readonly Rigidbody2D body;

    public GameTests()
    {
        Engine.Reset();
        Example.BuildScene();
        ship = GameObject.Find("player").transform;
        body = ship.GetComponent<Rigidbody2D>();
        cursor = GameObject.Find("Cursor").transform;
        camera = GameObject.Find("Main Camera").transform;
    }

    static string Play(string line, int frames = 1)
    {
        string last = null;
        // If frames is zero or less, Play returns null.
        for (int i = 0; i < frames; i++) last = Example.Play(line);
        return last;
    }

    static void Near(Vector2 expected, Vector2 actual, float within) =>
        Assert.True((expected - actual).magnitude < within, $"expected {expected}, got {actual}");

    [Fact]
    public void ShipOrbitsThePlanetNearRadiusTen()
    {
        float minX = 0, minY = 0, maxY = 0;
        // 400 frames of 0.02 s cover 8 seconds of flight.
        for (int frame = 0; frame < 400; frame++)
        {
            Play("0 0 400 300 0");
            Assert.InRange(((Vector2)ship.position).magnitude, 9f, 11f);
            minX = Math.Min(minX, ship.position.x);
            minY = Math.Min(minY, ship.position.y);
            maxY = Math.Max(maxY, ship.position.y);
        }
        // Reaching beyond -9 in x and beyond both -9 and 9 in y means the ship has travelled
        // through more than half a turn.
        Assert.True(minX < -9 && minY < -9 && maxY > 9, "the ship did not go round");
    }

    [Fact]
    public void ThrustPushesAlongUpTowardTheCursorWithExhaust()
    {
        Play("0 0 400 600 0", 2);
        Vector2 up = ship.up;
        Near(((Vector2)(cursor.position - ship.position)).normalized, up, 0.05f);
        // The trailing space makes the match exact, so a rate of 100 with a speed of 50 would not
        // pass.
        Assert.Contains("exhaust=100/5 ", Play("1 0 400 600 0"));
        Vector2 pushed = body.velocity;
        Assert.Contains("exhaust=0/0 ", Play("0 0 400 600 0"));

        Engine.Reset();
        Example.BuildScene();
        // Three idle frames on a new scene match the first run's three frames with no thrust, so
        // the velocity difference comes from the one thrust frame alone.
        Play("0 0 400 600 0", 3);
        Near(up * 0.08f, pushed - GameObject.Find("player").GetComponent<Rigidbody2D>().velocity, 0.001f);
    }

    [Fact]
    public void DampenSlowsTheShip()
    {
        Play("0 0 400 300 0");
        Vector2 before = body.velocity;
        Play("0 1 400 300 0", 25);
        Assert.True(body.velocity.magnitude < 0.5f * before.magnitude);
    }

    [Fact]
    public void CameraLeadsTheShipAndScrollZooms()
    {
        Play("0 0 400 300 0");
        // The camera should sit half the velocity ahead of the ship and 10 units behind it in z.
        Vector3 expected = ship.position + (Vector3)body.velocity / 2 - new Vector3(0, 0, 10);
        Play("0 0 400 300 0.1");
        Near(expected, camera.position, 0.001f);
        Assert.Equal(-10f, camera.position.z, 3);
        // A scroll of 0.1 must take the size from 5 down to 4.5.
        Assert.Equal(4.5f, camera.GetComponent<Camera>().orthographicSize, 3);
    }

    [Fact]
    public void CursorSitsAtTheMouseWorldPointAndTheSystemCursorIsHidden()
    {
        Play("0 0 600 450 0");
        // At an orthographic size of 5, one pixel is 10/600 of a unit, so the mouse's 200 and 150
        // pixel offsets from the screen centre put the cursor 3.33 and 2.50 units from the
        // camera's centre.
        Assert.Equal("(13.33, 2.50, -1.00)", cursor.position.ToString());
        Assert.False(Cursor.visible);
    }

    [Fact]
    public void DotsPreviewWhereTheShipWillBe()
    {
        Play("0 0 400 300 0");
        Vector2 start = ship.position;
        Play("0 0 400 300 0");
        var dots = GameObject.FindGameObjectsWithTag("dot");
        Near(start, dots[0].transform.position, 0.001f);
        Vector2 oneSecondAhead = dots[1].transform.position;
        Play("0 0 400 300 0", 49);
        // The dots are read after frame 2 and the ship is checked after frame 51, which is 50
        // frames, or 1.0 s, after start was taken.
        Near(ship.position, oneSecondAhead, 1.5f);
    }
}
