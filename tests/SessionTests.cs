/*
 * Checks that Module1.Encrypt and Decrypt undo each other with the same key. It also checks that
 * SetData replaces Results and Logs, leaves Targets alone and moves LastUpdate forward.
 */
using System;
using System.Collections.Generic;
using Obsalin;
using Xunit;

public class SessionTests
{
    [Fact]
    public void EncryptAndDecryptReverseEachOther()
    {
        var secret = Module1.Encrypt("Rahasia 123", "key");
        Assert.NotEqual("Rahasia 123", secret);
        Assert.Equal("Rahasia 123", Module1.Decrypt(secret, "key"));
        // The round trip also holds in the other order, decrypting first.
        Assert.Equal("abc", Module1.Encrypt(Module1.Decrypt("abc", "k1"), "k1"));
    }

    [Fact]
    public void SetDataSwapsBothListsAndStampsLastUpdate()
    {
        // LastUpdate starts at the earliest DateTime, so any stamp SetData writes is later.
        var session = new AppSession("c", "n", new AppSettings()) { LastUpdate = DateTime.MinValue };
        var targets = session.Targets;
        var results = new List<Lead> { new Lead() };
        var logs = new List<Log>();
        session.SetData(results, logs);
        Assert.Same(results, session.Results);
        Assert.Same(logs, session.Logs);
        Assert.Same(targets, session.Targets);
        Assert.True(session.LastUpdate > DateTime.MinValue);
    }
}
