/*
 * Checks the block and ball scripts through direct OnCollisionEnter messages and frames. A block
 * hit by a Ball-tagged collider is expected to vanish, leave a particle where it stood, play a hit
 * sound and score one. A red block also spawns a ball moving at SC_Game.bPow. A collider without
 * the Ball tag changes nothing, and a ball that falls far enough is removed at its next Update.
 */
using System;
using UnityEngine;
using Xunit;

public class GameTests : Fresh {
    [Fact]
    public void ABallDestroysABlock_LeavesAParticleWhereItStood_PlaysTheHitAndScores() {
        FirstScene();
        GameScene();
        var block = Block("Block");
        var ball = Ball();
        // This Frame wakes the game, the block and the ball, and SC_Game's Awake zeroes Score, so
        // the later count starts at 0.
        Engine.Frame();
        block.SendMessage("OnCollisionEnter", HitBy(ball));
        // A destroyed object compares equal to null through the stub's operator, which is how
        // removal is seen.
        Assert.True(block == null);
        Assert.Equal(new[] { "ParticleDelta(Clone)" }, Named("Particle"));
        var at = Engine.Scene.Find(g => g.name == "ParticleDelta(Clone)").transform.position;
        Assert.Equal((2f, 3f), (at.x, at.y));
        var se = Source("SE_100_Block01");
        // The hit sound's pitch is only bounded: any value from 0.5 up to but not including 2
        // passes.
        Assert.True(se.isPlaying && se.pitch >= 0.5f && se.pitch < 2f);
        Assert.Equal(1, SC_Game.Score);
    }

    [Fact]
    public void AColliderNotTaggedBallChangesNothing() {
        FirstScene();
        GameScene();
        var block = Block("Block");
        // A new GameObject is tagged Untagged, so this collider is not a Ball.
        var wall = new GameObject("Wall");
        wall.AddComponent<Collider>();
        Engine.Frame();
        block.SendMessage("OnCollisionEnter", HitBy(wall));
        Assert.True(block != null);
        Assert.Empty(Named("Particle"));
        Assert.Equal(0, SC_Game.Score);
    }

    [Fact]
    public void ARedBlockSpawnsABallMovingAtBPowAndLeavesTheOtherParticle() {
        FirstScene();
        GameScene();
        var red = Block("BlockRed");
        var ball = Ball();
        Engine.Frame();
        red.SendMessage("OnCollisionEnter", HitBy(ball));
        // The bonus ball is a copy of prefab 0, the Ball, so its name ends in (Clone).
        var bonus = Engine.Scene.Find(g => g.name == "Ball(Clone)");
        Assert.Equal((2f, 3f), (bonus.transform.position.x, bonus.transform.position.y));
        var v = bonus.GetComponent<Rigidbody>().velocity;
        // Only the speed is fixed: the x and y parts of the velocity may point anywhere, but their
        // length must equal bPow, 10 by default, to three places.
        Assert.Equal(SC_Game.bPow, Math.Sqrt(v.x * v.x + v.y * v.y), 3);
        Assert.Equal(0, v.z);
        Assert.Equal(new[] { "ParticleDelta2(Clone)" }, Named("Particle"));
        Assert.Equal(1, SC_Game.Score);
    }

    [Fact]
    public void ABallBelowMinusTenIsDestroyedAtItsNextUpdate_OneAboveStays() {
        // No GameScene here, so a ball is removed without any SC_Game.
        FirstScene();
        var lost = Ball();
        var kept = Ball();
        Engine.Frame();
        // -10.5 lies below -10 and -9.5 above it, one on each side of the limit.
        lost.transform.position.y = -10.5f;
        kept.transform.position.y = -9.5f;
        Engine.Frame();
        Assert.True(lost == null);
        Assert.True(kept != null);
    }
}
