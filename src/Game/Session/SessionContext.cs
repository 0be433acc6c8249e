/*
 * Groups one session's board, sim, clock and entity manager. The manager is built from the
 * templates passed in, and the others are made fresh.
 */
using System.Collections.Generic;

using Game.Session.Board;
using Game.Session.Entities;
using Game.Session.Entities.Config;
using Game.Session.Sim;

namespace Game.Session {

public class SessionContext {
  public BoardManager board = new BoardManager();
  public SimManager sim = new SimManager();
  public Clock clock = new Clock();
  public EntityManager entityman;

  public SessionContext(List<EntityTemplate> templates) {
    entityman = new EntityManager(templates);
  }
} // class SessionContext

} // namespace Game.Session
